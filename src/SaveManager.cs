/*
 * Places the hero when the scene starts and writes a save when the hero touches this save point.
 * Start reads PlayerPrefs keys to choose between restoring a stored x/y position and a fixed spawn
 * taken from a table keyed by stage floor and by upDownWhere (1 or 2). OnTriggerEnter2D writes
 * several of those same keys (heroSaveTempNum, heroSaveMapPostion, stageFloor, xmap, ymap) along
 * with the hero's stats, equipment and per-object arrays read from GameManager. Both methods
 * depend on the MainScene and GameManager singletons. The first SaveManager to wake becomes the
 * shared instance that ShopManager uses to reach the save banner.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour
{

    /// <summary>
    /// Shared access point, assigned in Awake by the first SaveManager to run; later copies leave
    /// it unchanged.
    /// </summary>
    public static SaveManager instance;
    /// <summary>
    /// Banner shown after a save, both by this class and by ShopManager.TentSave through instance.
    /// </summary>
    public GameObject savePopBannar;
    public string mapname;
    public float xmap;
    public float ymap;
    /// <summary>
    /// Picks which of a floor's two spawn entries Start uses; only 1 and 2 match, and any other
    /// value leaves the hero where the scene placed it.
    /// </summary>
    public int upDownWhere;
    /// <summary>
    /// Written to the heroSaveMapPostion key on save; it is public, so each save point object can
    /// hold its own value.
    /// </summary>
    public int SavePointNum;
    public int testmpmpmp;
    /// <summary>
    /// Copy of heroSaveTempNum. A value of 0 selects the branch that may restore xmap/ymap, and 1
    /// selects the fixed spawn table only; a save sets it to 1.
    /// </summary>
    public int saveMapInfo;

    
    void Awake()
    {
        
        // Only the first instance is stored in the static field. A later SaveManager still runs
        // its own Start and trigger code.
        if (instance == null)
        {
            instance = this;
        }

    }
    
    // Use this for initialization
    void Start()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads saveMapInfo 0,
        // heroSaveMapPostion 0 and stageFloor 0 here and below.
        saveMapInfo = PlayerPrefs.GetInt("heroSaveTempNum");
        MainScene.instance.heroSaveMapPostion = PlayerPrefs.GetInt("heroSaveMapPostion");

        // gameStart 0 forces spawn entry 2, gameStart 1 restores the stored choice, and any other
        // value keeps the current upDownWhere.
        if (MainScene.instance.gameStart == 0)
        {
            upDownWhere = 2;
        }
        else if(MainScene.instance.gameStart == 1)
            {
            upDownWhere = PlayerPrefs.GetInt("upDownWhere");
        }
        // stageFloor is pushed into MainScene before the lookup below, so the branch chosen
        // matches the floor that was saved.
        MainScene.instance.stageFloor = PlayerPrefs.GetInt("stageFloor");
       
        // testmpmpmp only receives a copy of the floor; nothing else in this class reads it.
        testmpmpmp = MainScene.instance.stageFloor;
        // Branch 0 restores the exact saved position when heroSaveMapPostion is 1 and uses the
        // floor table when it is 0. Branch 1 never reads xmap/ymap and always uses the table.
        if (saveMapInfo == 0)
        {
            if (MainScene.instance.heroSaveMapPostion == 1)
            {
                // Example: a save at (12.5, -3) wrote xmap 12.5 and ymap -3, which are read back
                // here; z is forced to 0.
                xmap = PlayerPrefs.GetFloat("xmap");
                ymap = PlayerPrefs.GetFloat("ymap");
                GameManager.instance.Hero.transform.position = new Vector3(xmap, ymap, 0);
                // Cleared only on MainScene, not in PlayerPrefs; the stored key keeps its value
                // until the next save writes SavePointNum into it.
                MainScene.instance.heroSaveMapPostion = 0;
            }
            else if (MainScene.instance.heroSaveMapPostion == 0)
            {
                // Fixed spawn table with one position per floor 0 to 9 for each upDownWhere value;
                // a floor outside 0 to 9 leaves the hero unmoved. Example: floor 2 with
                // upDownWhere 2 puts the hero at (87, 71, 0).
                if (MainScene.instance.stageFloor == 0)
                {

                    if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(0, 7, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(0, -17, 0);
                 // The BackWalk trigger is set only by the entries that call SetTrigger;
                 // position-only entries leave the Animator alone.
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
        else if (MainScene.instance.stageFloor == 1)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(0, -8, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-80, 61, 0);
            }
        }
        else if (MainScene.instance.stageFloor == 2)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(0, 19, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(87, 71, 0);
            }
        }
        else if (MainScene.instance.stageFloor == 3)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(0, 61, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(36, -9, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
        else if (MainScene.instance.stageFloor == 4)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(36, 2, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(50, 51, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
        else if (MainScene.instance.stageFloor == 5)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-1, 47, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(153, 2, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
        else if (MainScene.instance.stageFloor == 6)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-1, 47, 0);
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(127, 52, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
        else if (MainScene.instance.stageFloor == 7)
        {

            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-18, -12, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(95, 60, 0);
            }
        }
        else if (MainScene.instance.stageFloor == 8)
        {
            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(42, -31, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(119, 53, 0);
            }
        }
        else if (MainScene.instance.stageFloor == 9)
        {

            // Floor 9 uses the same position and trigger for both values of upDownWhere.
            if (upDownWhere == 1)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-3, -39, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
            else if (upDownWhere == 2)
            {
                GameManager.instance.Hero.transform.position = new Vector3(-3, -39, 0);
                 GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
            }
        }
           
        }
    }
        else if (saveMapInfo == 1)
        {
            // Same table as branch 0, except for a few coordinates: floor 3 uses (0, 60) and (32,
            // -10), floor 4 uses (36, 0) and (50, 52), and floor 8 uses (43, -31) for upDownWhere
            // 1.
            if (MainScene.instance.stageFloor == 0)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(0, 7, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(0, -17, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
            else if (MainScene.instance.stageFloor == 1)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(0, -8, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-80, 61, 0);
                }
            }
            else if (MainScene.instance.stageFloor == 2)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(0, 19, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(87, 71, 0);
                }
            }
            else if (MainScene.instance.stageFloor == 3)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(0, 60, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(32, -10, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
            else if (MainScene.instance.stageFloor == 4)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(36, 0, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(50, 52, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
            else if (MainScene.instance.stageFloor == 5)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-1, 47, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(153, 2, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
            else if (MainScene.instance.stageFloor == 6)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-1, 47, 0);
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(127, 52, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
            else if (MainScene.instance.stageFloor == 7)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-18, -12, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(95, 60, 0);
                }
            }
            else if (MainScene.instance.stageFloor == 8)
            {
                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(43, -31, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(119, 53, 0);
                }
            }
            else if (MainScene.instance.stageFloor == 9)
            {

                if (upDownWhere == 1)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-3, -39, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
                else if (upDownWhere == 2)
                {
                    GameManager.instance.Hero.transform.position = new Vector3(-3, -39, 0);
                    GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
                }
            }
           
        }
    }

    /// <summary>
    /// Only colliders tagged Hero cause a save. All PlayerPrefs writes happen before TimeManager
    /// saves and GameManager is unpaused.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Hero")
        {
            GameManager.instance.herowalkNum = 0;

            // The save flag is set both on MainScene and in the saveFile key, so the running scene
            // and a later launch see the same flag.
            MainScene.instance.saveFile = 1;

            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);
            savePopBannar.SetActive(true);
            PlayerPrefs.SetInt("saveFile", 1);
            //save
            PlayerPrefs.SetString("mapName", mapname);
            // This floor is what Start reads back into MainScene.stageFloor on the next load.
            PlayerPrefs.SetInt("stageFloor", MainScene.instance.stageFloor);

            //hero

            PlayerPrefs.SetInt("MainHeroLv", GameManager.instance.heroLv);
            PlayerPrefs.SetInt("MainHeroHp", GameManager.instance.heroHp);
            PlayerPrefs.SetInt("MainHeroExp", GameManager.instance.heroExp);
            PlayerPrefs.SetInt("MainHeroAtk", GameManager.instance.heroAtk);
            PlayerPrefs.SetInt("MainHeroDfn", GameManager.instance.heroDfn);
            PlayerPrefs.SetInt("MainGold", GameManager.instance.gold);
            PlayerPrefs.SetInt("MainNormalKey", GameManager.instance.normalKey);
            PlayerPrefs.SetInt("MainRareKey", GameManager.instance.rareKey);
            PlayerPrefs.SetInt("MainUniqeKey", GameManager.instance.uniqeKey);
            PlayerPrefs.SetInt("MainEventKey", GameManager.instance.eventKey);

            //hero stat
            PlayerPrefs.SetInt("MainFullHp", GameManager.instance.FullHp);
            PlayerPrefs.SetInt("MainFullExp", GameManager.instance.FullExp);
            PlayerPrefs.SetInt("MainWeaponATK", GameManager.instance.weaponATK);
            PlayerPrefs.SetInt("MainWeaponDEF", GameManager.instance.weaponDEF);
            PlayerPrefs.SetInt("MainArmorATK", GameManager.instance.armorATK);
            PlayerPrefs.SetInt("MainArmorDEF", GameManager.instance.armorDEF);
            PlayerPrefs.SetInt("MainRingATK", GameManager.instance.ringATK);
            PlayerPrefs.SetInt("MainRingDEF", GameManager.instance.ringDEF);

            //hero skill
            PlayerPrefs.SetInt("reviewNum", GameManager.instance.reviewIntInGame);
            PlayerPrefs.SetInt("MainFinalskillOn", GameManager.instance.finalSkillOn);
            PlayerPrefs.SetInt("MainVolSKillOn", GameManager.instance.finalVolOn);
            PlayerPrefs.SetInt("MainBSkillOn", GameManager.instance.finalBOn);
            PlayerPrefs.SetFloat("mainHealTimeNum", GameManager.instance.GHealTimeNum);
            PlayerPrefs.SetFloat("mainPowerTimeNum", GameManager.instance.GPowerTimeNum);
            PlayerPrefs.SetFloat("mainRareTimeNum", GameManager.instance.GRareTimeNum);


            // Each array element gets its own key, built from a prefix and the index; for example,
            // element 3 of inGameItemLife goes to itemlife[3]. The loops use each array's current
            // length, and these four arrays go through PlayerPrefsElite rather than PlayerPrefs.
            for (int i = 0; i < GameManager.instance.inGameItemLife.Length; i++)
            {
                PlayerPrefsElite.SetInt("itemlife[" + i + "]", GameManager.instance.inGameItemLife[i]);
            }
            for (int i = 0; i < GameManager.instance.inGameMonLife.Length; i++)
            {
                PlayerPrefsElite.SetInt("monlife[" + i + "]", GameManager.instance.inGameMonLife[i]);
            }
            for (int i = 0; i < GameManager.instance.inGameLockLife.Length; i++)
            {
                PlayerPrefsElite.SetInt("locklife[" + i + "]", GameManager.instance.inGameLockLife[i]);
            }
            for (int i = 0; i < GameManager.instance.inGameFinalbookLife.Length; i++)
            {
                PlayerPrefsElite.SetInt("finalBooklife[" + i + "]", GameManager.instance.inGameFinalbookLife[i]);
            }

            //STAT point
            PlayerPrefs.SetInt("MainStatPoint", GameManager.instance.statPoint);

            PlayerPrefs.SetInt("MainWeaponNum", GameManager.instance.WeaponNum);
            PlayerPrefs.SetInt("MainArmorNum", GameManager.instance.ArmorNum);
            PlayerPrefs.SetInt("MainRingNum", GameManager.instance.ringNum);
            PlayerPrefs.SetInt("MainFinalBookNum", GameManager.instance.finalBookNum);
            

            // Start restores xmap/ymap only when this key reads 1 and heroSaveTempNum reads 0.
            PlayerPrefs.SetInt("heroSaveMapPostion", SavePointNum);



            //temp saveload

            PlayerPrefs.SetInt("heroSaveTempNum", 1);
            // Mirrors the heroSaveTempNum value of 1 just written, which sends the next Start into
            // the fixed-table branch, even though the position is still stored below.
            saveMapInfo = 1;
            // Only x and y are kept; Start rebuilds the position with z set to 0.
            xmap = GameManager.instance.Hero.transform.position.x;
            ymap = GameManager.instance.Hero.transform.position.y;
            PlayerPrefs.SetFloat("xmap", xmap);
            PlayerPrefs.SetFloat("ymap", ymap);

           // Floor 4 also saves the first four SwitchManager lock values under MainLockNum[0] to
           // MainLockNum[3]. Other floors skip them, so those keys keep any earlier values.
           if(MainScene.instance.stageFloor == 4)
            {
                PlayerPrefs.SetInt("MainLockNum[0]", SwitchManager.instance.lockNum[0]);
                PlayerPrefs.SetInt("MainLockNum[1]", SwitchManager.instance.lockNum[1]);
                PlayerPrefs.SetInt("MainLockNum[2]", SwitchManager.instance.lockNum[2]);
                PlayerPrefs.SetInt("MainLockNum[3]", SwitchManager.instance.lockNum[3]);
            }



            // TimeManager writes its own state as the last save step.
            TimeManager.instance.SaveTime();


            // Invoke calls GameManager's UnPause by name 0.3 seconds after the save rather than
            // immediately.
            GameManager.instance.Invoke("UnPause", 0.3f);

        }

        }
}
