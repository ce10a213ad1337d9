/*
 * Lock trigger that opens when the hero enters holding the matching resource. lockNum 0, 1 and 2
 * each spend one normal, rare or unique key, and lockNum 3 needs eventKey equal to 1 on stageFloor
 * 6. Each successful opening records slot lockSaveNum as 1 in GameManager.inGameLockLife and
 * PlayerPrefs, which LockLifeManager reads to keep the lock hidden, and ends with StatReset.
 */
using UnityEngine;

public class LockManager : MonoBehaviour {

    public int lockNum;
    public int lockSaveNum;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Hero")
        {
            if(lockNum ==0)
            {
                // The sound plays on every touch, even when no key is held and the lock stays
                // shut.
                SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);
                // With zero keys nothing changes; with 2 normal keys one is spent, leaving 1.
                if (GameManager.instance.normalKey >=1)
                {
                    GameManager.instance.normalKey--;
                    gameObject.SetActive(false);
                    GameManager.instance.inGameLockLife[lockSaveNum] = 1;
                    PlayerPrefs.SetInt("inGameLockLife[" + lockSaveNum + "]", 1);

                    GameManager.instance.StatReset();
                }

            }
            else if (lockNum == 1)
            {
                SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);
                if (GameManager.instance.rareKey >= 1)
                {
                    GameManager.instance.rareKey--;
                    gameObject.SetActive(false);
                    GameManager.instance.inGameLockLife[lockSaveNum] = 1;
                    PlayerPrefs.SetInt("inGameLockLife[" + lockSaveNum + "]", 1);

                    GameManager.instance.StatReset();
                }

            }
            else if (lockNum == 2)
            {
                SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);
                if (GameManager.instance.uniqeKey >= 1)
                {
                    GameManager.instance.uniqeKey--;
                    gameObject.SetActive(false);
                    GameManager.instance.inGameLockLife[lockSaveNum] = 1;
                    PlayerPrefs.SetInt("inGameLockLife[" + lockSaveNum + "]", 1);

                    GameManager.instance.StatReset();
                }

            }
            else if (lockNum == 3)
            {
                SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);
                if (GameManager.instance.eventKey == 1 && MainScene.instance.stageFloor == 6)
                {
                    // Clearing eventKey means it can open this lock only once.
                    GameManager.instance.eventKey = 0;
                    

                    GameManager.instance.herowalkNum = 0;
                    // Instead of deactivating itself, this branch hides locks[4] of
                    // LockLifeManager, which on floor 6 corresponds to slot 38.
                    LockLifeManager.instance.locks[4].SetActive(false);
                    EventFloorManager.instance.eventDialog2.SetActive(true);
                    EventFloorManager.instance.eventDiaBlock.SetActive(true);

                    GameManager.instance.inGameLockLife[lockSaveNum] = 1;
                    PlayerPrefs.SetInt("inGameLockLife[" + lockSaveNum + "]", 1);

                    // Marks main event 5 as done, both in memory and under the save key
                    // MainEventLifeNum[5].
                    EventFloorManager.instance.eventLifeNum[5] = 1;
                    PlayerPrefs.SetInt("MainEventLifeNum[5]", 1);
                    

                    GameManager.instance.StatReset();
                }

               

            }

        }


    }
}
