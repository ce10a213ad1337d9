/*
 * Singleton that shows or hides the lock objects of the current floor according to saved state.
 * Start loads MainScene.locklife from PlayerPrefsElite, then schedules Test. Test maps stageFloor
 * to a block of GameManager.inGameLockLife and toggles locks[i] for each entry, where 1 hides the
 * lock and 0 shows it. Floors 4 and 9, and any stageFloor outside 1 to 9, change nothing.
 */
using UnityEngine;

public class LockLifeManager : MonoBehaviour {

    public static LockLifeManager instance;

    /// <summary>
    /// Indexed from 0 within the current floor, so its length must cover the largest count used for
    /// that floor, such as 13 on floor 2.
    /// </summary>
    public GameObject[] locks;   

    private void Awake()
    {
        // The first instance to wake keeps the static slot; later ones leave it unchanged.
        if(LockLifeManager.instance ==null)
        {
            LockLifeManager.instance = this;
        }
    }

    void Start()
    {

        for (int i = 0; i < MainScene.instance.locklife.Length; i++)
        {
            MainScene.instance.locklife[i] =  PlayerPrefsElite.GetInt("locklife[" + i + "]");
        }


        // Test is scheduled by name through Invoke rather than called directly from Start.
        Invoke("Test" ,0f);
    }


    public void Test()
    {
        // Each floor owns a contiguous range of inGameLockLife slots: floor 1 uses 0-4, 2 uses
        // 5-17, 3 uses 18-23, 5 uses 24-33, 6 uses 34-38, 7 uses 39-41 and 8 uses 42-48.
        if (MainScene.instance.stageFloor == 1)
        {
            for (int i = 0; i < 5; i++)
            {
                // Values other than 0 and 1 leave the lock's active state as it was.
                if (GameManager.instance.inGameLockLife[i] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[i] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 2)
        {
            for (int i = 0; i < 13; i++)
            {
                // The offset converts the local index to the global slot: locks[3] on floor 2
                // reads slot 8.
                int slot = i + 5;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 3)
        {

            for (int i = 0; i < 6; i++)
            {
                int slot = i + 18;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 4)
        {
          
        }
        else if (MainScene.instance.stageFloor == 5)
        {

            for (int i = 0; i < 10; i++)
            {
                int slot = i + 24;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 6)
        {

            for (int i = 0; i < 5; i++)
            {
                int slot = i + 34;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 7)
        {

            for (int i = 0; i < 3; i++)
            {
                int slot = i + 39;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }
        }
        else if (MainScene.instance.stageFloor == 8)
        {

            for (int i = 0; i < 7; i++)
            {
                int slot = i + 42;
                if (GameManager.instance.inGameLockLife[slot] == 1)
                {
                    locks[i].SetActive(false);
                }
                else if (GameManager.instance.inGameLockLife[slot] == 0)
                {
                    locks[i].SetActive(true);
                }
            }



        }
        else if (MainScene.instance.stageFloor == 9)
        {

        }



    }
}
