/*
 * Writes a full save of hero and world state to PlayerPrefs, either when the hero walks into this
 * trigger or when ShopSaveManager is called. Both paths read live values from GameManager,
 * SaveManager, MainScene and SwitchManager, set saveFile to 1, write the same keys, store the
 * hero's position and hand off to TimeManager.SaveTime. Both also reset herowalkNum, play the
 * preSkill sound, show the save banner and schedule GameManager's UnPause after 0.3 seconds.
 */
using UnityEngine;

public class TempSaveManager : MonoBehaviour
{
    /// <summary>
    /// The first instance to wake is the one that ShopSaveManager callers reach.
    /// </summary>
    public static TempSaveManager instance;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Only an object tagged exactly Hero starts a save; every entry saves again, overwriting
        // the previous keys.
        if (col.gameObject.tag == "Hero")
        {
            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);
			SaveManager.instance.savePopBannar.SetActive(true);
			// saveFile becomes 1 both on MainScene in memory and in PlayerPrefs.
			MainScene.instance.saveFile = 1;
			GameManager.instance.herowalkNum = 0;
            PlayerPrefs.SetInt("saveFile", 1);
            // The map name is taken from SaveManager and the floor from MainScene, so both must
            // already describe the current scene.
            PlayerPrefs.SetString("mapName", SaveManager.instance.mapname);
            PlayerPrefs.SetInt("stageFloor", MainScene.instance.stageFloor);


            // Current hp and the maximum are stored under separate keys, MainHeroHp and
            // MainFullHp.
            PlayerPrefs.SetInt("MainHeroLv", GameManager.instance.heroLv);
            PlayerPrefs.SetInt("MainHeroHp", GameManager.instance.heroHp);
            PlayerPrefs.SetInt("MainHeroExp", GameManager.instance.heroExp);
            PlayerPrefs.SetInt("MainHeroAtk", GameManager.instance.heroAtk);
            PlayerPrefs.SetInt("MainHeroDfn", GameManager.instance.heroDfn);


            PlayerPrefs.SetInt("MainWeaponATK", GameManager.instance.weaponATK);
            PlayerPrefs.SetInt("MainWeaponDEF", GameManager.instance.weaponDEF);



            PlayerPrefs.SetInt("MainArmorATK", GameManager.instance.armorATK);
            PlayerPrefs.SetInt("MainArmorDEF", GameManager.instance.armorDEF);


            PlayerPrefs.SetInt("MainRingATK", GameManager.instance.ringATK);
            PlayerPrefs.SetInt("MainRingDEF", GameManager.instance.ringDEF);

            PlayerPrefs.SetInt("MainGold", GameManager.instance.gold);
            PlayerPrefs.SetInt("MainNormalKey", GameManager.instance.normalKey);
            PlayerPrefs.SetInt("MainRareKey", GameManager.instance.rareKey);
            PlayerPrefs.SetInt("MainUniqeKey", GameManager.instance.uniqeKey);
            PlayerPrefs.SetInt("MainEventKey", GameManager.instance.eventKey);

            PlayerPrefs.SetInt("MainFullHp", GameManager.instance.FullHp);
            PlayerPrefs.SetInt("MainFullExp", GameManager.instance.FullExp);


            // reviewIntInGame is stored under reviewNum, a key without the Main prefix.
            PlayerPrefs.SetInt("reviewNum", GameManager.instance.reviewIntInGame);


            // The three timer values are stored as floats, unlike the other counters.
            PlayerPrefs.SetInt("MainFinalskillOn", GameManager.instance.finalSkillOn);
            PlayerPrefs.SetInt("MainVolSKillOn", GameManager.instance.finalVolOn);
            PlayerPrefs.SetInt("MainBSkillOn", GameManager.instance.finalBOn);
            PlayerPrefs.SetFloat("mainHealTimeNum", GameManager.instance.GHealTimeNum);
            PlayerPrefs.SetFloat("mainPowerTimeNum", GameManager.instance.GPowerTimeNum);
            PlayerPrefs.SetFloat("mainRareTimeNum", GameManager.instance.GRareTimeNum);
            // Each array goes through PlayerPrefsElite with one key per index, such as itemlife[0]
            // and itemlife[1]; a shorter array writes fewer keys and leaves any higher-index keys
            // from an earlier save in place.
            for (int i = 0; i < GameManager.instance.inGameItemLife.Length; i++)
            { PlayerPrefsElite.SetInt("itemlife[" + i + "]", GameManager.instance.inGameItemLife[i]); }
            for (int i = 0; i < GameManager.instance.inGameMonLife.Length; i++)
            { PlayerPrefsElite.SetInt("monlife[" + i + "]", GameManager.instance.inGameMonLife[i]); }
            for (int i = 0; i < GameManager.instance.inGameLockLife.Length; i++)
            { PlayerPrefsElite.SetInt("locklife[" + i + "]", GameManager.instance.inGameLockLife[i]); }
            for (int i = 0; i < GameManager.instance.inGameFinalbookLife.Length; i++)
            { PlayerPrefsElite.SetInt("finalBooklife[" + i + "]", GameManager.instance.inGameFinalbookLife[i]); }

            PlayerPrefs.SetInt("MainStatPoint", GameManager.instance.statPoint);
            PlayerPrefs.SetInt("MainWeaponNum", GameManager.instance.WeaponNum);
            PlayerPrefs.SetInt("MainArmorNum", GameManager.instance.ArmorNum);
            PlayerPrefs.SetInt("MainFinalBookNum", GameManager.instance.finalBookNum);
            PlayerPrefs.SetInt("MainRingNum", GameManager.instance.ringNum);


            // The save-point number from SaveManager goes to heroSaveMapPostion, the same key that
            // stair moves reset to 0.
            PlayerPrefs.SetInt("heroSaveMapPostion", SaveManager.instance.SavePointNum);
            // Both save paths set heroSaveTempNum to 1.
            PlayerPrefs.SetInt("heroSaveTempNum", 1);

            // The hero's x and y are copied first to SaveManager and then to PlayerPrefs, so the
            // in-memory and stored values match; z is not saved.
            SaveManager.instance.saveMapInfo = 1;
            SaveManager.instance.xmap = GameManager.instance.Hero.transform.position.x;
            SaveManager.instance.ymap = GameManager.instance.Hero.transform.position.y;
            PlayerPrefs.SetFloat("xmap", SaveManager.instance.xmap);
            PlayerPrefs.SetFloat("ymap", SaveManager.instance.ymap);
            // Lock states are written only on floor 4; on other floors the MainLockNum keys keep
            // what was last saved, and SwitchManager.instance is not read.
            if (MainScene.instance.stageFloor == 4)
            {
                PlayerPrefs.SetInt("MainLockNum[0]", SwitchManager.instance.lockNum[0]);
                PlayerPrefs.SetInt("MainLockNum[1]", SwitchManager.instance.lockNum[1]);
                PlayerPrefs.SetInt("MainLockNum[2]", SwitchManager.instance.lockNum[2]);
                PlayerPrefs.SetInt("MainLockNum[3]", SwitchManager.instance.lockNum[3]);
            }
            // Invoke looks up UnPause on GameManager by name after 0.3 seconds, so renaming that
            // method stops the unpause without a compile error.
            GameManager.instance.Invoke("UnPause", 0.3f);

            // In this path SaveTime runs last, after the lock states.
            TimeManager.instance.SaveTime();
        }
    }
    /// <summary>
    /// Performs the same save as the trigger path but is called from code such as
    /// StairMoveZone.SavePotin instead of a collision. It writes reviewNum earlier and calls
    /// SaveTime before the floor-4 lock states, but the set of keys written is the same.
    /// </summary>
    public void ShopSaveManager()
    {
		// Here herowalkNum is reset first, before the sound and banner; in the trigger path the
		// reset comes after them.
		GameManager.instance.herowalkNum = 0;
		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);
        SaveManager.instance.savePopBannar.SetActive(true);
        MainScene.instance.saveFile = 1;
        PlayerPrefs.SetInt("saveFile", 1);

        PlayerPrefs.SetInt("reviewNum", GameManager.instance.reviewIntInGame);
        PlayerPrefs.SetString("mapName", SaveManager.instance.mapname);
        PlayerPrefs.SetInt("stageFloor", MainScene.instance.stageFloor);


        PlayerPrefs.SetInt("MainHeroLv", GameManager.instance.heroLv);
        PlayerPrefs.SetInt("MainHeroHp", GameManager.instance.heroHp);
        PlayerPrefs.SetInt("MainHeroExp", GameManager.instance.heroExp);
        PlayerPrefs.SetInt("MainHeroAtk", GameManager.instance.heroAtk);
        PlayerPrefs.SetInt("MainHeroDfn", GameManager.instance.heroDfn);
        

        PlayerPrefs.SetInt("MainWeaponATK", GameManager.instance.weaponATK);
        PlayerPrefs.SetInt("MainWeaponDEF", GameManager.instance.weaponDEF);



        PlayerPrefs.SetInt("MainArmorATK", GameManager.instance.armorATK);
        PlayerPrefs.SetInt("MainArmorDEF", GameManager.instance.armorDEF);


        PlayerPrefs.SetInt("MainRingATK", GameManager.instance.ringATK);
        PlayerPrefs.SetInt("MainRingDEF", GameManager.instance.ringDEF);

        PlayerPrefs.SetInt("MainGold", GameManager.instance.gold);
        PlayerPrefs.SetInt("MainNormalKey", GameManager.instance.normalKey);
        PlayerPrefs.SetInt("MainRareKey", GameManager.instance.rareKey);
        PlayerPrefs.SetInt("MainUniqeKey", GameManager.instance.uniqeKey);
        PlayerPrefs.SetInt("MainEventKey", GameManager.instance.eventKey);

        PlayerPrefs.SetInt("MainFullHp", GameManager.instance.FullHp);
        PlayerPrefs.SetInt("MainFullExp", GameManager.instance.FullExp);




        PlayerPrefs.SetInt("MainFinalskillOn", GameManager.instance.finalSkillOn);
        PlayerPrefs.SetInt("MainVolSKillOn", GameManager.instance.finalVolOn);
        PlayerPrefs.SetInt("MainBSkillOn", GameManager.instance.finalBOn);
        PlayerPrefs.SetFloat("mainHealTimeNum", GameManager.instance.GHealTimeNum);
        PlayerPrefs.SetFloat("mainPowerTimeNum", GameManager.instance.GPowerTimeNum);
        PlayerPrefs.SetFloat("mainRareTimeNum", GameManager.instance.GRareTimeNum);
        for (int i = 0; i < GameManager.instance.inGameItemLife.Length; i++)
        { PlayerPrefsElite.SetInt("itemlife[" + i + "]", GameManager.instance.inGameItemLife[i]); }
        for (int i = 0; i < GameManager.instance.inGameMonLife.Length; i++)
        { PlayerPrefsElite.SetInt("monlife[" + i + "]", GameManager.instance.inGameMonLife[i]); }
        for (int i = 0; i < GameManager.instance.inGameLockLife.Length; i++)
        { PlayerPrefsElite.SetInt("locklife[" + i + "]", GameManager.instance.inGameLockLife[i]); }
        for (int i = 0; i < GameManager.instance.inGameFinalbookLife.Length; i++)
        { PlayerPrefsElite.SetInt("finalBooklife[" + i + "]", GameManager.instance.inGameFinalbookLife[i]); }

        PlayerPrefs.SetInt("MainStatPoint", GameManager.instance.statPoint);
        PlayerPrefs.SetInt("MainWeaponNum", GameManager.instance.WeaponNum);
        PlayerPrefs.SetInt("MainArmorNum", GameManager.instance.ArmorNum);
        PlayerPrefs.SetInt("MainFinalBookNum", GameManager.instance.finalBookNum);
        PlayerPrefs.SetInt("MainRingNum", GameManager.instance.ringNum);


        PlayerPrefs.SetInt("heroSaveMapPostion", SaveManager.instance.SavePointNum);
        PlayerPrefs.SetInt("heroSaveTempNum", 1);

        SaveManager.instance.saveMapInfo = 1;
        SaveManager.instance.xmap = GameManager.instance.Hero.transform.position.x;
        SaveManager.instance.ymap = GameManager.instance.Hero.transform.position.y;
        PlayerPrefs.SetFloat("xmap", SaveManager.instance.xmap);
        PlayerPrefs.SetFloat("ymap", SaveManager.instance.ymap);
        // Here SaveTime runs before the lock states are written, the reverse of the trigger path.
        TimeManager.instance.SaveTime();
        if (MainScene.instance.stageFloor == 4)
        {
            PlayerPrefs.SetInt("MainLockNum[0]", SwitchManager.instance.lockNum[0]);
            PlayerPrefs.SetInt("MainLockNum[1]", SwitchManager.instance.lockNum[1]);
            PlayerPrefs.SetInt("MainLockNum[2]", SwitchManager.instance.lockNum[2]);
            PlayerPrefs.SetInt("MainLockNum[3]", SwitchManager.instance.lockNum[3]);
        }

        GameManager.instance.Invoke("UnPause", 0.3f);
    }
}
