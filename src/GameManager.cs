/*
 * Loads and runs the in-game state of a run. It holds the hero's stats, currencies, equipment,
 * skill-book choice, avatar rank and three timed potions, and keeps the scene's labels, bars and
 * icons in step with them. Start reads everything from PlayerPrefs. On a new run (gameStart 0) it
 * resets and saves the defaults; otherwise it reloads per-object life flags. It then applies the
 * avatar, controls, language-specific art and floor achievements. StatReset is the shared refresh:
 * it recomputes the potion buff, the avatar bonus and the attack and defence totals, then redraws
 * every label and icon. Update handles Escape through BackBtn's depth counter and counts the
 * potion timers down.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

/// <summary>
/// Button handlers write their changes to PlayerPrefs at once and mostly call StatReset afterwards
/// to redraw. Several members go through the static instance rather than this, so they assume this
/// component is the one Awake published.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake in the scene. Any later copy leaves it unchanged, so code reaching
    /// GameManager.instance always sees that first object.
    /// </summary>
    public static GameManager instance;

//------------뒤로가기---------------------
    public GameObject[] backBtnObj;
    //0 스탯s, 1 도감s, 2 장비s, 3 옵션s, 4 다이얼로그s, 5 플로어
    //6 스킬팝업, 7 스킬팝업, 8 스킬팝업
    //9 스킬센터, 10 포즈, 11 스탯버튼, 12 info볼트, 13 info파스, 14 info리저, 15 info전사, 16 확률, 17 장비, 18 플레이어_장비
    //19 도감, 20 몬스터상세펍, 21 info전체, 22 게임오버
//------------뒤로가기---------------------
    public GameObject reviewPop;
    /// <summary>
    /// Is 0 until the floor-2 review popup has opened in this scene; Start sets it to 1 right after
    /// opening the popup.
    /// </summary>
    public int reviewIntInGame;
    /// <summary>
    /// Walk flag: 1 while the hero may move and 0 while paused or in a menu. Pause, UnPause, NoStep
    /// and DominateOpen are the writers here.
    /// </summary>
    public int herowalkNum;
    /// <summary>
    /// Attack used for display. It is the sum of hero base, weapon, armor, ring, avatar bonus and
    /// power-potion buff, rebuilt by Start, StatReset and the avatar handlers. For example, 10 + 3
    /// + 2 + 0 + 5 + 1 = 21.
    /// </summary>
    public int totalAtk;
    /// <summary>
    /// Defence counterpart of totalAtk, built the same way from heroDfn, the three *DEF values,
    /// GUserDef and buffDef.
    /// </summary>
    public int totalDef;
    /// <summary>
    /// Hero level, loaded from MainHeroLv and shown on heroLvLabel and heroStatLv.
    /// </summary>
    public int heroLv;
    /// <summary>
    /// Current HP. Both HP bars fill to heroHp / FullHp, so 25 of 50 shows half.
    /// </summary>
    public int heroHp;
    /// <summary>
    /// Current experience; the EXP bars fill to heroExp / FullExp.
    /// </summary>
    public int heroExp;
    /// <summary>
    /// Base attack with no equipment, avatar or buff. AtkUpgrade raises it by one per stat point.
    /// </summary>
    public int heroAtk;
    /// <summary>
    /// Base defence; DfnUpgrade raises it by one per stat point.
    /// </summary>
    public int heroDfn;
    /// <summary>
    /// Gold shown on goldLabel. It is loaded from MainGold and set to a fixed amount on a new run.
    /// </summary>
    public int gold;
    /// <summary>
    /// The three key counts are only loaded, reset on a new run and displayed here.
    /// </summary>
    public int normalKey;
    public int rareKey;
    public int uniqeKey;
    /// <summary>
    /// Unspent stat points. Each upgrade spends one, and statUp[2] becomes active only when this
    /// reaches 0.
    /// </summary>
    public int statPoint;
    public int eventKey;
    public int switchButton;
    /// <summary>
    /// Maximum HP and the divisor for both HP bars. If it is 0 the float division yields NaN or
    /// infinity instead of a fraction.
    /// </summary>
    public int FullHp;
    /// <summary>
    /// Experience needed for the level. It divides heroExp for the EXP bars and starts at 10 on a
    /// new run.
    /// </summary>
    public int FullExp;
    /// <summary>
    /// Floor shown on floorNumLabel. Start loads it from the same stageFloor key it copies into
    /// MainScene.
    /// </summary>
    public int FloorNum;
    /// <summary>
    /// Attack and defence contributed by each equipment slot; all six are added into the totals and
    /// reset to 0 on a new run.
    /// </summary>
    public int weaponATK;
    public int weaponDEF;
    public int armorATK;
    public int armorDEF;
    public int ringATK;
    public int ringDEF;
    /// <summary>
    /// Avatar attack bonus. At rank 1 it is recomputed as 30% of base attack plus equipment;
    /// BlackSuitEquip and UnEquipAvata set it to 0 for other ranks.
    /// </summary>
    public int GUserAtk;   // ==위습
    /// <summary>
    /// Avatar defence bonus. At rank 2 it is recomputed as 30% of base defence plus equipment;
    /// other rank handlers set it to 0.
    /// </summary>
    public int GUserDef;   // ==마법사
    /// <summary>
    /// Power-potion attack bonus. While that potion runs it is 5% of attack without the buff, and
    /// StatReset and PowerPotionStart raise it to at least 1. Update sets it back to 0 when the
    /// timer ends.
    /// </summary>
    public int buffAtk;
    /// <summary>
    /// Power-potion defence bonus, computed and cleared alongside buffAtk.
    /// </summary>
    public int buffDef;

    /// <summary>
    /// Read from MainSpeedX in Start; nothing else in this class uses it.
    /// </summary>
    public int speedx;
    
    /// <summary>
    /// Hero object; not touched by the code here.
    /// </summary>
    public GameObject Hero;
    public GameObject HeroEmotionAni;
    /// <summary>
    /// Three sets of hero animation objects, one per avatar rank (0, 1, 2). Each switch leaves
    /// exactly one set active, and the loops index 20 entries, so each array needs at least 20.
    /// </summary>
    public GameObject[] HeroAvataAni1;
    public GameObject[] HeroAvataAni2;
    public GameObject[] HeroAvataAni3;


    /// <summary>
    /// Main-screen HUD labels. Start and StatReset rewrite all of them from the fields above.
    /// </summary>
    public UILabel heroLvLabel;
    public UILabel heroHpLabel;
    public UILabel heroExpLabel;
    public UILabel heroAtkLabel;
    public UILabel heroDfnLabel;
    public UILabel goldLabel;
    public UILabel heroNormalKeyLabel;
    public UILabel heroRareKeyLabel;
    public UILabel heroUniqeKeyLabel;
    public UILabel statPointLabel;
    public UILabel rCoinLabel;

    /// <summary>
    /// Fill amounts run from 0 to 1 as value over maximum.
    /// </summary>
    public UISprite heroHpBar;
    public UISprite heroExpBar;

    /// <summary>
    /// Shows FloorNum, not MainScene.instance.stageFloor, though Start loads both from one key.
    /// </summary>
    public UILabel floorNumLabel;

//------------맵 이동 관련-----------------//

    public GameObject[] NormalUI;
    public GameObject[] BattleUI;

    /// <summary>
    /// Selected final skill book. 0, 1 and 2 pick one of the three skill cards in StatReset, 3
    /// means none chosen, and a new run starts at 3.
    /// </summary>
    public int finalBookNum;

    /// <summary>
    /// Equipped weapon, armor and ring indexes. 0 means empty; 1 to 10 show icon index n-1 in the
    /// matching IconOut and s*Icon arrays; any other value shows no icon.
    /// </summary>
    public int WeaponNum;
    public int ArmorNum;
    public int ringNum;
//------------스탯 관련-----------------//
    public UILabel heroStatLv;
    /// <summary>
    /// Stat-window copies of the HUD values, written only by StatReset.
    /// </summary>
    public UILabel heroStatAtk;
    public UILabel heroStatDfn;
    public UILabel heroStatPoint;
    public UILabel heroStatHp;
    public UILabel heroStatExp;
    public UISprite heroStatHpBar;
    public UISprite heroStatExpBar;
    /// <summary>
    /// Copy of MainScene.instance.monlife[0] taken in Start.
    /// </summary>
    public int testMonsterLife;

    /// <summary>
    /// Coin count shown on rCoinLabel.
    /// </summary>
    public int GtempCoin;
    /// <summary>
    /// Remaining potions of each kind. When a count is below 1 the button label reads "AD" and
    /// using the potion opens its popup instead of starting the timer.
    /// </summary>
    public int GhealPotionNum;
    public int GpowerPotionNum;
    public int GrareGetPotionNum;
    /// <summary>
    /// Potion levels from 0 to 10. Each level adds 60 s to that potion's duration, and the level
    /// rises every ten uses until 10.
    /// </summary>
    public int GHPNLv;
    public int GPPNLv;
    public int GRGPNLv;
    /// <summary>
    /// Loaded from mAdRemover; not read again here.
    /// </summary>
    public int GAdRemover;
    public int GSaveProtect; //0이면 보호 없음, 1이면 보호 있음
    /// <summary>
    /// Lives spent by DependSavefile, one per reload from the title scene; shown on heroLifeLabel.
    /// </summary>
    public int GHeroLifeNum;
//------------포션 관련-----------------//
    public GameObject healPop;
    /// <summary>
    /// Popups that open when the player tries a potion with none left.
    /// </summary>
    public GameObject powerPop;
    public GameObject rarePop;
    public GameObject alreadyPop;
    //
    public GameObject healDoing;
    /// <summary>
    /// Running-state indicators, active exactly while the matching *BoolNum is 1.
    /// </summary>
    public GameObject powerDoing;
    public GameObject rareDoing;
    /// <summary>
    /// Popup texts filled by HealReset, PowerReset and RareReset.
    /// </summary>
    public UILabel healInforLabel;
    public UILabel powerInforLabel;
    public UILabel rareInforLabel;
    public UILabel healLvInforLabel;
    public UILabel powerLvInforLabel;
    public UILabel rareLvInforLabel;
    public UISprite healPopBar;
    public UISprite powerPopBar;
    public UISprite rarePopBar;
    /// <summary>
    /// Use counters for potion levels, from 0 to 10. Reaching 10 below level 10 resets the counter
    /// to 0 and raises the level; at level 10 the counter is pinned at 10.
    /// </summary>
    public int healExp;
    public int powerExp;
    public int rareExp;
    public UILabel healExpLabel;
    public UILabel powerExpLabel;
    public UILabel rareExpLabel;
    //
    public int GHealBoolNum;
    public int GPowerBoolNum;
    public int GRareBoolNum;
    /// <summary>
    /// Remaining seconds for each running potion. The start methods set it and Update subtracts
    /// Time.deltaTime each frame.
    /// </summary>
    public float GHealTimeNum;
    public float GPowerTimeNum;
    public float GRareTimeNum;
    /// <summary>
    /// Show the remaining time as mm:ss, formatted by Update.
    /// </summary>
    public UILabel healTimeLabel;
    public UILabel powerTimeLabel;
    public UILabel rareTimeLabel;
    public GameObject healTimeObj;
    public GameObject powerTimeObj;
    public GameObject rareTimeObj;

    /// <summary>
    /// Potion buttons show either " " + count or "AD".
    /// </summary>
    public UILabel healPLabel;
    public UILabel powerPLabel;
    public UILabel rearPLabel;
    public UILabel healLvLabel;
    public UILabel powerLvLabel;
    public UILabel rareLvLabel;

    /// <summary>
    /// Shows GHeroLifeNum with a leading space.
    /// </summary>
    public UILabel heroLifeLabel;
//------------스킬 관련-----------------//
    public int CoinSel;
    /// <summary>
    /// Equipped avatar: 0 none, 1 set by BlackSuitEquip, 2 by DarkKnightEquip. It chooses the
    /// animation set and whether GUserAtk or GUserDef gets the 30% bonus.
    /// </summary>
    public int GUserRank;
    //모두--GUserRank / 블랙--finalClass1 / 다크--finalClass2 / 모자--finalClass3 / 일러--finalClass4 / 성직--finalClass5

    public int finalSkillOn;
    public int finalVolOn;
    public int finalBOn;
    public GameObject fSBlock;
    public GameObject fVBlock;
    public GameObject fBBlock;

    /// <summary>
    /// Indexes 0 to 2 follow finalBookNum 0 to 2. skillChoiceInfor has a fourth entry, index 3,
    /// that is the no-skill panel used when finalBookNum is 3.
    /// </summary>
    public GameObject[] skillChoiceIcon;
    public GameObject[] skillChoiceInfor;
    /// <summary>
    /// Skill card texts. Unsuffixed is the final-attack card (book 0), suffix 1 is volcano (book 1)
    /// and suffix 2 is full recovery (book 2).
    /// </summary>
    public UILabel skillInforLabel;
    public UILabel equipBtnLabel;
    public UILabel unequipBtnLabel;
    public UILabel skillInforLabel1;
    public UILabel equipBtnLabel1;
    public UILabel unequipBtnLabel1;
    public UILabel skillInforLabel2;
    public UILabel equipBtnLabel2;
    public UILabel unequipBtnLabel2;

    /// <summary>
    /// Filled only when no book is chosen (finalBookNum 3).
    /// </summary>
    public UILabel Noskillinfor;
    
    /// <summary>
    /// Icons on the equipment-selection screen, ten per slot. StatReset hides all of them, then
    /// shows the equipped one.
    /// </summary>
    public GameObject[] sWeaponIcon;
    public GameObject[] sArmorIcon;
    public GameObject[] sRingIcon;

    /// <summary>
    /// Icons on the main equipment display, ten per slot, refreshed the same way by Start and
    /// StatReset.
    /// </summary>
    public GameObject[] WeaponIconOut;
    public GameObject[] ArmorIconOut;
    public GameObject[] RingIconOut;

    /// <summary>
    /// Only index 2 is switched here: it is active when statPoint is 0 and inactive while points
    /// remain.
    /// </summary>
    public GameObject[] statUp;
    /// <summary>
    /// Equipment help line. StatReset always ends by setting it to the localized click-for-info
    /// prompt.
    /// </summary>
    public UILabel itemInfor;

    /// <summary>
    /// Shown while a book is chosen (finalBookNum 0 to 2) and hidden for 3.
    /// </summary>
    public GameObject bookChioceBtn;

    /// <summary>
    /// Skill description area. StatReset resets it to a prompt, and the SkillInformation0N handlers
    /// replace it.
    /// </summary>
    public UILabel skillInformation;

    public GameObject GetItemNotice;
    public GameObject GetEqipNotice;
    public UILabel getItemLabel;
    public UILabel beforeStat;
    public UILabel afterStat;
    public UILabel yesGetItem;
    public UILabel noGetItem;

    public GameObject[] leftW;
    public GameObject[] rightW;
    public GameObject[] leftA;
    public GameObject[] rightA;
    public GameObject[] leftR;
    public GameObject[] rightR;

    /// <summary>
    /// Per-object life flags for items, monsters, locks and final books. A continued run fills them
    /// from PlayerPrefsElite, with loop bounds taken from MainScene's arrays, so each must be at
    /// least that long. A new run deletes the saved keys instead.
    /// </summary>
    public int[] inGameItemLife;
    public int[] inGameMonLife;
    public int[] inGameLockLife;
    public int[] inGameFinalbookLife;

    /// <summary>
    /// Trap and game-over objects; not used by the code here.
    /// </summary>
    public GameObject trapBlood;
    public GameObject GameOverBtn;
    /// <summary>
    /// Three control layouts. controllNum 0 shows index 2, 1 shows index 1 and 2 shows index 0;
    /// pauseCancel index 0 goes with layout 0 only.
    /// </summary>
    public GameObject[] gameControll;
    public GameObject[] pauseCancel;

    /// <summary>
    /// Control layout choice. Buttons save it, but the layouts are switched only in Start.
    /// </summary>
    public int controllNum;
    /// <summary>
    /// 1 while the tutorial runs; set on a new run and cleared by TutoEnd.
    /// </summary>
    public int tutorialNum;
    /// <summary>
    /// Covers over the two avatar buttons. Index 0 shows while blacksuitNum is 0 and index 1 while
    /// darkKnightNum is 0.
    /// </summary>
    public GameObject[] avataDoBlock;
    /// <summary>
    /// Marks the equipped avatar: index 0 for rank 1 and index 1 for rank 2; both hidden at rank 0.
    /// </summary>
    public GameObject[] avataChoiceBlock;
    //
    public GameObject gcoinNotice;
    /// <summary>
    /// Avatar ownership flags loaded in Start; 1 removes the cover in DominateOpen.
    /// </summary>
    public int blacksuitNum;
    public int darkKnightNum;
    public GameObject teleportBlack;
    /// <summary>
    /// Best packed run time from the leaderTime key, where 0 means none recorded yet. See
    /// LeaderBoardTimeSet for the packing.
    /// </summary>
    public int GleaderNum;

    /// <summary>
    /// Publishes the first instance before any Start runs, so other scripts' Start methods can use
    /// GameManager.instance.
    /// </summary>
    void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        // The 60 fps cap is applied by every copy, including one that did not become the instance.
        Application.targetFrameRate = 60;
        
    }
  
    /// <summary>
    /// Start dereferences MainScene, SoundManager, Dialog, SaveManager, BattleManager and BackBtn
    /// singletons, so all must be set by their own Awake first. The order is: load saved values,
    /// reset for a new run or reload life flags, apply the avatar, then fill labels, icons,
    /// controls, battle avatars and language art. StatReset is called last to make everything
    /// consistent.
    /// </summary>
    void Start()
    {
        // The hero may walk from the start. Pause below clears the flag again if the review popup
        // opens.
        instance.herowalkNum = 1;

        // PlayerPrefs.GetInt and GetFloat return 0 for a missing key, so a first launch loads
        // zeros everywhere until the gameStart check replaces them with defaults.
        MainScene.instance.gameModeNum = PlayerPrefs.GetInt("gameModeNum");
        speedx = PlayerPrefs.GetInt("MainSpeedX");
        testMonsterLife = MainScene.instance.monlife[0];
        MainScene.instance.mLanguage = PlayerPrefs.GetInt("mLanguage");
        blacksuitNum = PlayerPrefs.GetInt("mBlacksuitNum");
        darkKnightNum = PlayerPrefs.GetInt("mDarkKnightNum");

        // 0 marks a new run and sends control through the reset branch below, which then stores 1.
        MainScene.instance.gameStart = PlayerPrefs.GetInt("gameStart");
        controllNum = PlayerPrefs.GetInt("controllNum");
        tutorialNum = PlayerPrefs.GetInt("MaintutoNum");
        reviewIntInGame = PlayerPrefs.GetInt("reviewNum");
        heroLv = PlayerPrefs.GetInt("MainHeroLv");
        heroHp = PlayerPrefs.GetInt("MainHeroHp");
        heroExp = PlayerPrefs.GetInt("MainHeroExp");
        heroAtk = PlayerPrefs.GetInt("MainHeroAtk");
        heroDfn = PlayerPrefs.GetInt("MainHeroDfn");
        weaponATK = PlayerPrefs.GetInt("MainWeaponATK");
        weaponDEF = PlayerPrefs.GetInt("MainWeaponDEF");
        armorATK = PlayerPrefs.GetInt("MainArmorATK");
        armorDEF = PlayerPrefs.GetInt("MainArmorDEF");
        ringATK = PlayerPrefs.GetInt("MainRingATK");
        ringDEF = PlayerPrefs.GetInt("MainRingDEF");

        MainScene.instance.mLanguage = PlayerPrefs.GetInt("mLanguage");

        gold = PlayerPrefs.GetInt("MainGold");
        normalKey = PlayerPrefs.GetInt("MainNormalKey");
        rareKey = PlayerPrefs.GetInt("MainRareKey");
        uniqeKey = PlayerPrefs.GetInt("MainUniqeKey");
        eventKey = PlayerPrefs.GetInt("MainEventKey");
        FullHp = PlayerPrefs.GetInt("MainFullHp");
        FullExp = PlayerPrefs.GetInt("MainFullExp");
        statPoint = PlayerPrefs.GetInt("MainStatPoint");
        WeaponNum = PlayerPrefs.GetInt("MainWeaponNum");
        ArmorNum = PlayerPrefs.GetInt("MainArmorNum");
        finalBookNum = PlayerPrefs.GetInt("MainFinalBookNum");
        ringNum = PlayerPrefs.GetInt("MainRingNum");

        GtempCoin = PlayerPrefs.GetInt("tempCoin");
        GUserRank = PlayerPrefs.GetInt("userRank");

        GUserAtk = PlayerPrefs.GetInt("MainUserAtk");
        GUserDef = PlayerPrefs.GetInt("MainUserDef");

        // The same saved floor goes into both FloorNum and MainScene's stageFloor; the review and
        // achievement checks read the MainScene copy.
        FloorNum = PlayerPrefs.GetInt("stageFloor");
        MainScene.instance.stageFloor   = PlayerPrefs.GetInt("stageFloor");
        ////////////////////////
        finalSkillOn  = PlayerPrefs.GetInt("MainFinalskillOn");
        finalVolOn  = PlayerPrefs.GetInt("MainVolSKillOn");
        finalBOn  = PlayerPrefs.GetInt("MainBSkillOn");

         // Sound settings are pushed into SoundManager; a new run overwrites both with 0 just
         // below.
         SoundManager.instance.musicSet = PlayerPrefs.GetInt("musicSet");
        SoundManager.instance.bgSet = PlayerPrefs.GetInt("bgSet");

        // Needed by LeaderBoardTimeSet to compare a new time against the best so far.
        GleaderNum = PlayerPrefs.GetInt("leaderTime");

        // Potion counts, levels, use counters and timer states are all restored so a potion that
        // was running keeps its running state after reload.
        GhealPotionNum= PlayerPrefs.GetInt("mainHealPotionNum");
        GpowerPotionNum= PlayerPrefs.GetInt("mainPowerPotionNum");
        GrareGetPotionNum= PlayerPrefs.GetInt("mainRareGetPotionNum");
        GHPNLv = PlayerPrefs.GetInt("mHPNLv");
        GPPNLv = PlayerPrefs.GetInt("mPPNLv");
        GRGPNLv = PlayerPrefs.GetInt("mRGPNLv");
        GAdRemover  = PlayerPrefs.GetInt("mAdRemover");
        GSaveProtect  = PlayerPrefs.GetInt("mSaveProtect");
        GHeroLifeNum = PlayerPrefs.GetInt("mHeroLifeNum");

        // Timer flags and remaining seconds. The float keys hold the seconds left when they were
        // last written.
        GHealBoolNum = PlayerPrefs.GetInt("mainHealBoolNum");
        GPowerBoolNum = PlayerPrefs.GetInt("mainPowerBoolNum");
        GRareBoolNum = PlayerPrefs.GetInt("mainRareBoolNum");
        GHealTimeNum=PlayerPrefs.GetFloat("mainHealTimeNum");
        GPowerTimeNum=PlayerPrefs.GetFloat("mainPowerTimeNum");
        GRareTimeNum =PlayerPrefs.GetFloat("mainRareTimeNum");

        healExp=PlayerPrefs.GetInt("mainHealExp");
        powerExp=PlayerPrefs.GetInt("mainPowerExp");
        rareExp=PlayerPrefs.GetInt("mainRareExp");

        // Restores the running indicator and timer display of each potion to match its flag;
        // values other than 0 or 1 leave both objects as the scene has them.
        if(GHealBoolNum==0)
        {
            healDoing.SetActive(false);
            healTimeObj.SetActive(false);

        }
        else if(GHealBoolNum ==1)
        {
            healDoing.SetActive(true);
            healTimeObj.SetActive(true);
        }
            // Same restoration for the power potion.
            if(GPowerBoolNum==0)
            {
                powerDoing.SetActive(false);   
                powerTimeObj.SetActive(false);

            }
            else if(GPowerBoolNum ==1)
            {
                powerDoing.SetActive(true); 
                powerTimeObj.SetActive(true);
            }
            // Same restoration for the rare potion.
            if(GRareBoolNum==0)
            {
                rareDoing.SetActive(false);  
                rareTimeObj.SetActive(false);    
            }
            else if(GRareBoolNum ==1)
            {
                rareDoing.SetActive(true); 
                rareTimeObj.SetActive(true);
            }
         
            



         //게임 시작 여부. 
        

        if(MainScene.instance.gameStart == 0)
        {
            // New-run branch: it turns the tutorial on, selects control layout 0, opens the first
            // dialog and sets both sound settings to 0.
            tutorialNum = 1;
            controllNum = 0;
            // The first dialog is opened here; Dialog drives the tutorial from then on.
            Dialog.instance.dialogs[0].SetActive(true);
            //몬스터 생명력.
            SoundManager.instance.bgSet = 0;
            SoundManager.instance.musicSet = 0;
            PlayerPrefs.SetInt("bgSet",0);
            PlayerPrefs.SetInt("musicSet",0);

            // Deletes saved life flags for every monster, item, lock and book. Each key has the
            // form name[i] and the count is this object's own array length.
            for(int i = 0; i<instance.inGameMonLife.Length; i++)
            {
                PlayerPrefs.DeleteKey("inGameMonLife["+i+"]");
            }

            for(int i = 0; i<instance.inGameItemLife.Length; i++)
            {
                PlayerPrefs.DeleteKey("inGameItemLife["+i+"]");
            }

            for(int i = 0; i<instance.inGameLockLife.Length; i++)
            {
                PlayerPrefs.DeleteKey("inGameLockLife["+i+"]");
            }
            for(int i = 0; i<instance.inGameFinalbookLife.Length; i++)
            {
                PlayerPrefs.DeleteKey("inGameFinalbookLife["+i+"]");
            }
            // Starting hero: level 1, 50 of 50 HP, 0 of 10 EXP, attack 10, defence 3, no keys and
            // no stat points.
            heroLv = 1;
            heroHp = 50;
            heroExp = 0;

            heroAtk = 10;
            heroDfn = 3;

            gold = 888888888;
            normalKey = 0;
            rareKey = 0;
            uniqeKey = 0;
            eventKey = 0;
            statPoint = 0;

            // Set before saving so the stored gameStart is 1 and the next scene load takes the
            // continue branch.
            MainScene.instance.gameStart = 1;

            // Full bars match the starting values: HP fills to 50/50 = 1 and EXP to 0/10 = 0.
            FullHp = 50;
            FullExp = 10;
            // A new run starts with no book (3), no equipment in any slot and floor 0.
            finalBookNum = 3;
            WeaponNum = 0;
            ArmorNum = 0;
            ringNum = 0;

            // All equipment bonuses and skill unlocks start at 0, so the totals equal base attack
            // 10 and defence 3.
            FloorNum = 0;

            weaponATK = 0;
            weaponDEF = 0;
            armorATK = 0;
            armorDEF = 0;
            ringATK = 0;
            ringDEF = 0;
            finalSkillOn = 0;
            finalVolOn = 0;
            finalBOn = 0;

            tutorialNum=1;

            //모두 초기화 하기
            PlayerPrefs.SetInt("MaintutoNum", tutorialNum);
            // Persists the reset values under these keys so the defaults survive leaving the
            // scene.
            PlayerPrefs.SetInt("finalSkillOn", finalSkillOn);
            PlayerPrefs.SetInt("finalVolOn", finalVolOn);
            PlayerPrefs.SetInt("finalBOn", finalBOn);

            PlayerPrefs.SetInt("weaponATK", weaponATK);
            PlayerPrefs.SetInt("weaponDEF", weaponDEF);
            PlayerPrefs.SetInt("armorATK", armorATK);
            PlayerPrefs.SetInt("armorDEF", armorDEF);
            PlayerPrefs.SetInt("ringATK", ringATK);
            PlayerPrefs.SetInt("ringDEF", ringDEF);
            PlayerPrefs.SetInt("finalBookNum", finalBookNum);
            PlayerPrefs.SetInt("WeaponNum", WeaponNum);
            PlayerPrefs.SetInt("ArmorNum", ArmorNum);
            PlayerPrefs.SetInt("ringNum", ringNum);
            PlayerPrefs.SetInt("heroLv", heroLv);
            PlayerPrefs.SetInt("heroHp", heroHp);
            PlayerPrefs.SetInt("heroExp", heroExp);
            PlayerPrefs.SetInt("heroAtk", heroAtk);
            PlayerPrefs.SetInt("heroDfn", heroDfn);
            PlayerPrefs.SetInt("gold", gold);
            PlayerPrefs.SetInt("normalKey", normalKey);
            PlayerPrefs.SetInt("rareKey", rareKey);
            PlayerPrefs.SetInt("uniqeKey", uniqeKey);
            PlayerPrefs.SetInt("eventKey", eventKey);
            PlayerPrefs.SetInt("statPoint", statPoint);
            PlayerPrefs.SetInt("gameStart", MainScene.instance.gameStart);
            PlayerPrefs.SetInt("FullHp", FullHp);
            PlayerPrefs.SetInt("FullExp", FullExp);
            //몬스터 종류 업데이트 하기.
            SaveManager.instance.upDownWhere = 2;//타이틀 씬 변수
        }
        else if(MainScene.instance.gameStart == 1)
        {
            // Continue branch: copies each saved life flag into the GameManager arrays. Loop
            // bounds come from MainScene's arrays, so a shorter GameManager array throws
            // IndexOutOfRangeException.
            for(int i = 0; i<MainScene.instance.itemlife.Length;i++)
            {
                instance.inGameItemLife[i] = PlayerPrefsElite.GetInt("itemlife["+i+"]");
            }

            for(int i = 0; i<MainScene.instance.monlife.Length;i++)
            {
                instance.inGameMonLife[i] = PlayerPrefsElite.GetInt("monlife["+i+"]");
            }
            for(int i = 0; i<MainScene.instance.locklife.Length;i++)
            {
            instance.inGameLockLife[i] = PlayerPrefsElite.GetInt("locklife["+i+"]");
            }
            for(int i = 0; i< MainScene.instance.finalBooklife.Length; i++)
            {
            instance.inGameFinalbookLife[i] = PlayerPrefsElite.GetInt("finalBooklife["+i+"]");
            }
        }

        //GUserRank 아바타 표시
        if(GUserRank == 1)
        {
            // Rank 1 bonus is 30% of attack before avatar and buff, rounded. For example, base 23
            // gives 6.9, which rounds to 7.
            int baseAtk = heroAtk + weaponATK + armorATK+ ringATK;
            GUserAtk = (int)Mathf.Round(baseAtk*0.3f);
            
            //아바타 활성화
            for(int i=0; i<20; i++)
            {
                // Rank 1 shows set 2 and hides sets 1 and 3; each loop touches 20 entries.
                HeroAvataAni1[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(true);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(false);
            }
            
          
            
            // buffAtk and buffDef here are still the field values, because the power-potion buff
            // is computed further down; the closing StatReset includes it.
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF+ GUserDef+ buffDef;

             heroAtkLabel.text = string.Empty + totalAtk;
             heroDfnLabel.text = string.Empty + totalDef;
        }
        else if(GUserRank == 2)
        {
            // Rank 2 bonus is 30% of defence before avatar and buff. For example, base 10 gives 3.
            int baseDef = heroDfn + weaponDEF + armorDEF + ringDEF;
            GUserDef = (int)Mathf.Round(baseDef*0.3f);
            
            //아바타 활성화
            for(int i=0; i<20; i++)
            {
                // Rank 2 shows set 3 only.
                HeroAvataAni1[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(true);
            }
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF+ GUserDef+ buffDef;

             heroAtkLabel.text = string.Empty + totalAtk;
             heroDfnLabel.text = string.Empty + totalDef;
        }
        else if(GUserRank == 0)
        {
            // Rank 0 shows set 1 only. GUserAtk and GUserDef keep whatever was loaded from
            // MainUserAtk and MainUserDef, since nothing resets them here.
            for(int i=0; i<20; i++)
            {
                HeroAvataAni1[i].SetActive(true);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(false);
            }
            
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK+ GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

            heroAtkLabel.text = string.Empty + totalAtk;
            heroDfnLabel.text = string.Empty + totalDef;
        }        

        // The totals are recomputed after the rank branch, so ranks outside 0 to 2 still get
        // totals and labels.
        totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
        totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

        heroLvLabel.text = string.Empty + heroLv;
        heroHpLabel.text = heroHp + " / "+FullHp;
        heroExpLabel.text = heroExp + " / "+FullExp;
        heroAtkLabel.text = string.Empty + totalAtk;
        heroDfnLabel.text = string.Empty + totalDef;

        goldLabel.text = string.Empty + gold;
        heroNormalKeyLabel.text = string.Empty + normalKey;
        heroRareKeyLabel.text = string.Empty + rareKey;
        heroUniqeKeyLabel.text = string.Empty + uniqeKey;
        statPointLabel.text = string.Empty + statPoint;
        floorNumLabel.text = string.Empty + FloorNum;
        rCoinLabel.text = string.Empty + GtempCoin;

        // Bars are drawn from the loaded values. If FullHp or FullExp is 0 the division gives NaN
        // or infinity rather than a fraction.
        heroHpBar.fillAmount = (heroHp*1.0f / FullHp);
        heroExpBar.fillAmount = (heroExp*1.0f / FullExp);

//------------장비 아이콘------------------
//무기

        for(int i=0; i<10; i++)
        {
            // Hides all ten main-screen icons of each slot before showing the equipped one; every
            // icon array needs at least ten entries.
            WeaponIconOut[i].SetActive(false);
        }

        //아머
        for(int i=0; i<10; i++)
        {
            ArmorIconOut[i].SetActive(false);
        }

        //링
        for(int i=0; i<10; i++)
        {
            RingIconOut[i].SetActive(false);
        }

        //무기
        if(WeaponNum == 0)
        {
            // Language index: 0 Korean, 1 English, 2 Japanese, 3 Chinese, 4 Portuguese, 5 Italian,
            // and 6 or above falls back to English; a negative index leaves the text unchanged.
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(WeaponNum == 1)
        {
            // Equipped item n shows icon n-1; for example, WeaponNum 3 shows WeaponIconOut[2].
            WeaponIconOut[0].SetActive(true);
        }
        else if(WeaponNum == 2)
        {
            WeaponIconOut[1].SetActive(true);
        }
        else if(WeaponNum == 3)
        {
            WeaponIconOut[2].SetActive(true);
        }
        else if(WeaponNum == 4)
        {
            WeaponIconOut[3].SetActive(true);
        }
        else if(WeaponNum == 5)
        {
            WeaponIconOut[4].SetActive(true);
        }
        else if(WeaponNum == 6)
        {
            WeaponIconOut[5].SetActive(true);
        }
        else if(WeaponNum == 7)
        {
            WeaponIconOut[6].SetActive(true);
        }
        else if(WeaponNum == 8)
        {
            WeaponIconOut[7].SetActive(true);
        }
        else if(WeaponNum == 9)
        {
            WeaponIconOut[8].SetActive(true);
        }
        else if(WeaponNum == 10)
        {
            WeaponIconOut[9].SetActive(true);
        }

//방어구
        if(ArmorNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ArmorNum == 1)
        {
            // Armor uses the same n to n-1 mapping into ArmorIconOut.
            ArmorIconOut[0].SetActive(true);
        }
        else if(ArmorNum == 2)
        {
            ArmorIconOut[1].SetActive(true);
        }
        else if(ArmorNum == 3)
        {
            ArmorIconOut[2].SetActive(true);
        }
        else if(ArmorNum == 4)
        {
            ArmorIconOut[3].SetActive(true);
        }
        else if(ArmorNum == 5)
        {
            ArmorIconOut[4].SetActive(true);
        }
        else if(ArmorNum == 6)
        {
            ArmorIconOut[5].SetActive(true);
        }
        else if(ArmorNum == 7)
        {
            ArmorIconOut[6].SetActive(true);
        }
        else if(ArmorNum == 8)
        {
            ArmorIconOut[7].SetActive(true);
        }
        else if(ArmorNum == 9)
        {
            ArmorIconOut[8].SetActive(true);
        }
        else if(ArmorNum == 10)
        {
            ArmorIconOut[9].SetActive(true);
        }

//반지
        if(ringNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ringNum == 1)
        {
            // Ring uses the same n to n-1 mapping into RingIconOut.
            RingIconOut[0].SetActive(true);
        }
        else if(ringNum == 2)
        {
            RingIconOut[1].SetActive(true);
        }
        else if(ringNum == 3)
        {
            RingIconOut[2].SetActive(true);
        }
        else if(ringNum == 4)
        {
            RingIconOut[3].SetActive(true);
        }
        else if(ringNum == 5)
        {
            RingIconOut[4].SetActive(true);
        }
        else if(ringNum == 6)
        {
            RingIconOut[5].SetActive(true);
        }
        else if(ringNum == 7)
        {
            RingIconOut[6].SetActive(true);
        }
        else if(ringNum == 8)
        {
            RingIconOut[7].SetActive(true);
        }
        else if(ringNum == 9)
        {
            RingIconOut[8].SetActive(true);
        }
        else if(ringNum == 10)
        {
            RingIconOut[9].SetActive(true);
        }

//컨트롤 설정

        if(controllNum == 0)
        {
            // Layout 0 shows the third control set and the first pause/cancel object. Layouts 1
            // and 2 show the second or first control set with the second pause/cancel object.
            gameControll[0].SetActive(false);
            gameControll[1].SetActive(false);
            gameControll[2].SetActive(true);
            
            pauseCancel[0].SetActive(true);
            pauseCancel[1].SetActive(false);
        }
        else if(controllNum == 1)
        {
            gameControll[0].SetActive(false);
            gameControll[1].SetActive(true);
            gameControll[2].SetActive(false);
            
            pauseCancel[0].SetActive(false);
            pauseCancel[1].SetActive(true);
        }
        else if(controllNum == 2)
        {
            gameControll[0].SetActive(true);
            gameControll[1].SetActive(false);
            gameControll[2].SetActive(false);
            
            pauseCancel[0].SetActive(false);
            pauseCancel[1].SetActive(true);
        }

//포션 power
        if(GPowerBoolNum == 1)
        {
            // Start-time power buff, 5% of attack without the buff, rounded. Unlike StatReset it
            // has no minimum of 1, but the StatReset at the end recomputes it.
            int pAtk = heroAtk +  weaponATK + armorATK + ringATK+ GUserAtk;
            buffAtk=(int)Mathf.Round(pAtk*0.05f);

            int pDef = heroDfn +  weaponDEF+ ringDEF + armorDEF + GUserDef;
            buffDef=(int)Mathf.Round(pDef*0.05f);
        }

       for( int i = 0; i<51; i++)//전투창 아바타
       {
            // Hides every battle avatar of all three sets. BattleManager's arrays must hold at
            // least 51 entries each.
            BattleManager.instance.battleAvata1[i].SetActive(false);
            BattleManager.instance.battleAvata2[i].SetActive(false);
            BattleManager.instance.battleAvata3[i].SetActive(false);
       }

       // The review popup opens once per scene on floor 2 while reviewIntInGame is 0, pausing the
       // game behind it.
       if(MainScene.instance.stageFloor==2 && reviewIntInGame==0)
       {
           Pause();
           reviewPop.SetActive(true);
           reviewIntInGame=1;
       }

       if(MainScene.instance.stageFloor==2)
       {
           // Reporting 100.0 progress completes the achievement for the floor just reached; the
           // callback is null, so the result is ignored.
           Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, null); //세이프 존
       }
       else if(MainScene.instance.stageFloor==4)
       {
           Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, null); //노멀몬스터x
       }
       else if(MainScene.instance.stageFloor==6)
       {
           Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0, null); //보물상자, 셔플, 스태틱 기둥
       }
       else if(MainScene.instance.stageFloor==8)
       {
           Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0, null); //사이드 몬스터
       }
       else if(MainScene.instance.stageFloor==9)
       {
           Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0, null); //남녀학생! 면상 쌔림
       }
        //핸드손 디폴드값(인터네셔널)
        //1. 한국은--핸드자판, 일본은--핸드자판인데--일본자판, 나머지는--핸드손
        if(MainScene.instance.mLanguage == 0)
        {
            //한국은--핸드자판
            BattleManager.instance.ChamHeroHandJan[0].SetActive(false);
            // Korean (0): the non-Japanese hand art for hero and monster, with the Korean labels.
            BattleManager.instance.ChamHeroHandJan[1].SetActive(false);
            BattleManager.instance.ChamHeroHandJan[2].SetActive(false);
            BattleManager.instance.ChamHeroHandOther[0].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[1].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[2].SetActive(true);

            //한국은--핸드자판
            BattleManager.instance.ChamMonsterHandJan[0].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[1].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[2].SetActive(false);
            BattleManager.instance.ChamMonsterHandOther[0].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[1].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[2].SetActive(true);

            //한국은--핸드자판
            BattleManager.instance.ChamLabelJapan[0].SetActive(false);
            BattleManager.instance.ChamLabelJapan[1].SetActive(false);
            BattleManager.instance.ChamLabelJapan[2].SetActive(false);
            BattleManager.instance.ChamLabelKorea[0].SetActive(true);
            BattleManager.instance.ChamLabelKorea[1].SetActive(true);
            BattleManager.instance.ChamLabelKorea[2].SetActive(true);
            BattleManager.instance.ChamLabelInter[0].SetActive(false);
            BattleManager.instance.ChamLabelInter[1].SetActive(false);
            BattleManager.instance.ChamLabelInter[2].SetActive(false);
                
        }
        //2. EN은--핸드손
        else if(MainScene.instance.mLanguage == 1)
        {
            //EN은--핸드손
            BattleManager.instance.ChamHeroHandJan[0].SetActive(false);
            // English (1): the non-Japanese hand art with the international labels.
            BattleManager.instance.ChamHeroHandJan[1].SetActive(false);
            BattleManager.instance.ChamHeroHandJan[2].SetActive(false);
            BattleManager.instance.ChamHeroHandOther[0].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[1].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[2].SetActive(true);

            //EN은--핸드손
            BattleManager.instance.ChamMonsterHandJan[0].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[1].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[2].SetActive(false);
            BattleManager.instance.ChamMonsterHandOther[0].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[1].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[2].SetActive(true);

            BattleManager.instance.ChamLabelJapan[0].SetActive(false);
            BattleManager.instance.ChamLabelJapan[1].SetActive(false);
            BattleManager.instance.ChamLabelJapan[2].SetActive(false);
            BattleManager.instance.ChamLabelKorea[0].SetActive(false);
            BattleManager.instance.ChamLabelKorea[1].SetActive(false);
            BattleManager.instance.ChamLabelKorea[2].SetActive(false);
            BattleManager.instance.ChamLabelInter[0].SetActive(true);
            BattleManager.instance.ChamLabelInter[1].SetActive(true);
            BattleManager.instance.ChamLabelInter[2].SetActive(true);
        }
        //3. JP는--일본자판
        else if(MainScene.instance.mLanguage == 2)
        {
            //JP는--핸드자판
            BattleManager.instance.ChamHeroHandJan[0].SetActive(true);
            // Japanese (2): the Japanese hand art for hero and monster, with the Japanese labels.
            BattleManager.instance.ChamHeroHandJan[1].SetActive(true);
            BattleManager.instance.ChamHeroHandJan[2].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[0].SetActive(false);
            BattleManager.instance.ChamHeroHandOther[1].SetActive(false);
            BattleManager.instance.ChamHeroHandOther[2].SetActive(false);

            //JP는--핸드자판
            BattleManager.instance.ChamMonsterHandJan[0].SetActive(true);
            BattleManager.instance.ChamMonsterHandJan[1].SetActive(true);
            BattleManager.instance.ChamMonsterHandJan[2].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[0].SetActive(false);
            BattleManager.instance.ChamMonsterHandOther[1].SetActive(false);
            BattleManager.instance.ChamMonsterHandOther[2].SetActive(false);

            //JP는--일본자판
            BattleManager.instance.ChamLabelJapan[0].SetActive(true);
            BattleManager.instance.ChamLabelJapan[1].SetActive(true);
            BattleManager.instance.ChamLabelJapan[2].SetActive(true);
            BattleManager.instance.ChamLabelKorea[0].SetActive(false);
            BattleManager.instance.ChamLabelKorea[1].SetActive(false);
            BattleManager.instance.ChamLabelKorea[2].SetActive(false);
            BattleManager.instance.ChamLabelInter[0].SetActive(false);
            BattleManager.instance.ChamLabelInter[1].SetActive(false);
            BattleManager.instance.ChamLabelInter[2].SetActive(false);
        }
        //4. 나머지는--핸드손
        else if(MainScene.instance.mLanguage >=3)
        {
            //나머지는--핸드손
            BattleManager.instance.ChamHeroHandJan[0].SetActive(false);
            // Any index from 3 up gets the same art as English. A negative index matches no
            // branch, so these objects keep their scene state.
            BattleManager.instance.ChamHeroHandJan[1].SetActive(false);
            BattleManager.instance.ChamHeroHandJan[2].SetActive(false);
            BattleManager.instance.ChamHeroHandOther[0].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[1].SetActive(true);
            BattleManager.instance.ChamHeroHandOther[2].SetActive(true);

            //나머지는--핸드손
            BattleManager.instance.ChamMonsterHandJan[0].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[1].SetActive(false);
            BattleManager.instance.ChamMonsterHandJan[2].SetActive(false);
            BattleManager.instance.ChamMonsterHandOther[0].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[1].SetActive(true);
            BattleManager.instance.ChamMonsterHandOther[2].SetActive(true);

            BattleManager.instance.ChamLabelJapan[0].SetActive(false);
            BattleManager.instance.ChamLabelJapan[1].SetActive(false);
            BattleManager.instance.ChamLabelJapan[2].SetActive(false);
            BattleManager.instance.ChamLabelKorea[0].SetActive(false);
            BattleManager.instance.ChamLabelKorea[1].SetActive(false);
            BattleManager.instance.ChamLabelKorea[2].SetActive(false);
            BattleManager.instance.ChamLabelInter[0].SetActive(true);
            BattleManager.instance.ChamLabelInter[1].SetActive(true);
            BattleManager.instance.ChamLabelInter[2].SetActive(true);
        }
         
         // Final refresh, so the potion buff, skill panel, selection icons and stat window match
         // the loaded state.
         StatReset();
    }

    /// <summary>
    /// This packs the run time into one integer and saves it as the best time when it is the first
    /// or a faster one. Hard mode is opened on every call, whatever the time.
    /// </summary>
    public void LeaderBoardTimeSet()
    {
        // For example, 3 minutes 25 seconds packs to 3 × 1000 + 25 × 10 = 3250. The packed value
        // is also written back into TimeManager.instance.time, and the int cast drops any
        // fraction.
        TimeManager.instance.time = (TimeManager.instance.minutes *1000) + (TimeManager.instance.seconds *10);
        int packedTime = (int)TimeManager.instance.time;

        // Lower is better. A missing key loads as 0, meaning no time yet, so the first time is
        // always stored; later ones only when lower than the best so far.
        if(GleaderNum == 0 || packedTime < GleaderNum)
        {
            GleaderNum = packedTime;
            PlayerPrefs.SetInt("leaderTime",packedTime);
        }

        // The unlock is saved every time, whether or not the time was a new best.
        MainScene.instance.hardModeOpened = 1;
        PlayerPrefs.SetInt("hardModeOpened",1);
    }

    /// <summary>
    /// A time scale of 0 stops Time.deltaTime, so the potion timers in Update freeze too. Update
    /// itself still runs, so Escape keeps working while paused.
    /// </summary>
    public void Pause()
    {
        instance.herowalkNum = 0;
        Time.timeScale=0;
    }

    /// <summary>
    /// Restores normal time and walking; it is called when the first-level windows close.
    /// </summary>
    public void UnPause()
    {
        Time.timeScale=1;
        instance.herowalkNum = 1;
    }

    /// <summary>
    /// Ends a scripted step of the hero; Dialog invokes it by name after each move.
    /// </summary>
    public void NoStep()
    {
        // Leaves Time.timeScale alone, so only walking stops.
        herowalkNum = 0;
    }

    /// <summary>
    /// The next time Start runs it takes the new-run branch and resets all progress.
    /// </summary>
    public void Retrun()
    {
        MainScene.instance.gameStart = 0;
        PlayerPrefs.SetInt("gameStart", 0);
    }

   

    /// <summary>
    /// Sets current and maximum HP back to 50 and saves them. Labels and bars change only on the
    /// next StatReset.
    /// </summary>
    public void HpSet()
    {
        FullHp = 50;
        heroHp = 50;

        PlayerPrefs.SetInt("heroHp", heroHp);
        PlayerPrefs.SetInt("FullHp", FullHp);
    }

    /// <summary>
    /// The shared redraw that every handler changing a stat calls. Order: potion labels, then the
    /// power buff (from GUserAtk/GUserDef as they stand), then the avatar bonus and totals, labels
    /// and bars, skill cards, equipment icons and the statUp cover.
    /// </summary>
    public void StatReset()
    {
        //물약------------------------------
        if(GhealPotionNum>=1)
        {
            // A count below 1, including a negative one, shows "AD" instead of a number.
            healPLabel.text= " "+GhealPotionNum;            
        }
        else if(GhealPotionNum<1)
        {
            healPLabel.text= "AD";
        }
        if(GpowerPotionNum>=1)
        {
            powerPLabel.text=" "+GpowerPotionNum;
        }
        else if(GpowerPotionNum<1)
        {
            powerPLabel.text= "AD";
        }
        if(GrareGetPotionNum>=1)
        {
            rearPLabel.text= " "+GrareGetPotionNum;
        }
        else if(GrareGetPotionNum<1)
        {
            rearPLabel.text= "AD";
        }
        // Potion levels appear with an "Lv" prefix, for example "Lv3".
        healLvLabel.text= "Lv"+GHPNLv;
        powerLvLabel.text= "Lv"+GPPNLv;
        rareLvLabel.text= "Lv"+GRGPNLv;
        // The life count gets a leading space, matching the potion counts.
        heroLifeLabel.text= " " +GHeroLifeNum;

//포션우선
        if(GPowerBoolNum == 1)
        {
            // The buff is 5% of attack with a floor of 1. For example, attack 10 gives 0.5, which
            // rounds to 0 and is raised to 1; attack 60 gives 3.
            int pAtk = heroAtk +  weaponATK + armorATK + ringATK + GUserAtk;
            float buffA = Mathf.Round(pAtk*0.05f);
            // A rounded value of exactly 1 takes the first branch, which also sets 1.
            if(buffA <=1)
            {
                buffAtk=1;
            }
            else if(buffA >=1)
            {
                buffAtk=(int)buffA;
            }

            int pDef = heroDfn +  weaponDEF+ ringDEF + armorDEF + GUserDef;
            float buffB = Mathf.Round(pDef*0.05f);
            if(buffB <=1)
            {
                buffDef=1;
            }
            else if(buffB >=1)
            {
                buffDef=(int)buffB;
            }
        }

//유져 랭크, 버프 스탯 학인 (실행에서 실행시까지 반영하려면 지속 호출.)

//아바타 장비
        if(GUserRank == 1)
        {
            // Same rank-1 bonus as in Start, recomputed each refresh so it follows attack upgrades
            // and equipment changes.
            int baseAtk = heroAtk + weaponATK + armorATK + ringATK;
            GUserAtk = (int)Mathf.Round(baseAtk*0.3f);
            
            //아바타 활성화
            for(int i=0; i<20; i++)
            {
                HeroAvataAni1[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(true);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(false);
            }
            
          
            
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

             heroAtkLabel.text = string.Empty + totalAtk;
             heroDfnLabel.text = string.Empty + totalDef;
        }
        else if(GUserRank == 2)
        {
            // Rank 2 bonus, recomputed each refresh so it follows defence upgrades.
            int baseDef = heroDfn + weaponDEF + armorDEF + ringDEF;
            GUserDef = (int)Mathf.Round(baseDef*0.3f);

            //아바타 활성화
            for(int i=0; i<20; i++)
            {
                HeroAvataAni1[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(true);
            }
            // These rank-2 totals leave out the potion buff, but the unconditional recomputation
            // below replaces them before the labels are written again.
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef;

             heroAtkLabel.text = string.Empty + totalAtk;
             heroDfnLabel.text = string.Empty + totalDef;
        }
        else if(GUserRank == 0)
        {
            // Rank 0 shows avatar set 1. The bonus fields stay as they are, since the rank
            // handlers already clear them.
            for(int i=0; i<20; i++)
            {
                HeroAvataAni1[i].SetActive(true);
            }
            for(int i=0; i<20; i++)
           {
               HeroAvataAni2[i].SetActive(false);
            }
            for(int i=0; i<20; i++)
            {
                HeroAvataAni3[i].SetActive(false);
            }
            
            totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

            heroAtkLabel.text = string.Empty + totalAtk;
            heroDfnLabel.text = string.Empty + totalDef;
        }

//스탯 업데이트
        totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
        totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

        // Stat window values; the bars further down use the same heroHp/FullHp and heroExp/FullExp
        // fractions.
        heroStatLv.text = string.Empty + heroLv;
        heroStatAtk.text = string.Empty + totalAtk;
        heroStatDfn.text = string.Empty + totalDef;
        heroStatPoint.text = string.Empty + statPoint;
        heroStatHp.text = heroHp + " / "+FullHp;
        heroStatExp.text = heroExp + " / "+FullExp;
        rCoinLabel.text = string.Empty + GtempCoin;

        //메인
        heroLvLabel.text = string.Empty + heroLv;
        heroHpLabel.text = heroHp + " / "+FullHp;
        heroExpLabel.text = heroExp + " / "+FullExp;
        heroAtkLabel.text = string.Empty + totalAtk;
        heroDfnLabel.text = string.Empty + totalDef;
        goldLabel.text = string.Empty + gold;
        heroNormalKeyLabel.text = string.Empty + normalKey;
        heroRareKeyLabel.text = string.Empty + rareKey;
        heroUniqeKeyLabel.text = string.Empty + uniqeKey;
        statPointLabel.text = string.Empty + statPoint;
        floorNumLabel.text = string.Empty + FloorNum;
        rCoinLabel.text = string.Empty + GtempCoin;

        // All four bars share one formula. For example, 30 of 50 HP fills to 0.6.
        heroHpBar.fillAmount = (heroHp*1.0f / FullHp);
        heroExpBar.fillAmount = (heroExp*1.0f / FullExp);
        heroStatHpBar.fillAmount = (heroHp*1.0f / FullHp);
        heroStatExpBar.fillAmount = (heroExp*1.0f / FullExp);

//스킬
         if(MainScene.instance.mLanguage == 0)
            {
                // Fills all three skill cards in the current language, whatever book is chosen.
                // The finalBookNum block below then rewrites only the card that is shown.
                skillInforLabel1.text = "볼케이노 데미지 x 6(방어무시)";
                equipBtnLabel1.text = "장착";
                unequipBtnLabel1.text = "해제";

                skillInforLabel.text = "파이널 어택 데미지 x 8";
                equipBtnLabel.text = "장착";
                unequipBtnLabel.text = "해제";

                skillInforLabel2.text = "완전 회복!";
                equipBtnLabel2.text = "장착";
                unequipBtnLabel2.text = "해제";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                skillInforLabel1.text = "Volcano damage x6 (ignore defense)";
                equipBtnLabel1.text = "Equip";
                unequipBtnLabel1.text = "Cancel";

                skillInforLabel.text = "Final attack damage x8";
                equipBtnLabel.text = "Equip";
                unequipBtnLabel.text = "Cancel";

                skillInforLabel2.text = "Complete Recovery!";
                equipBtnLabel2.text = "Equip";
                unequipBtnLabel2.text = "Cancel";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                skillInforLabel1.text = "ボルケーノダメージ×6（防御無視)";
                equipBtnLabel1.text = "装着";
                unequipBtnLabel1.text = "解除";

                skillInforLabel.text = "ファイナルアタックダメージ ×8";
                equipBtnLabel.text = "装着";
                unequipBtnLabel.text = "解除";

                skillInforLabel2.text = "完全回復";
                equipBtnLabel2.text = "装着";
                unequipBtnLabel2.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                skillInforLabel1.text = "火山伤害x6（无视防御）";
                equipBtnLabel1.text = "装备";
                unequipBtnLabel1.text = "解除";

                skillInforLabel.text = "最后攻击伤害x8";
                equipBtnLabel.text = "装备";
                unequipBtnLabel.text = "解除";

                skillInforLabel2.text = "完全回复！";
                equipBtnLabel2.text = "装备";
                unequipBtnLabel2.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                skillInforLabel1.text = "Danos no vulcão x6 (ignorar defesa)";
                equipBtnLabel1.text = "Equipar";
                unequipBtnLabel1.text = "Cancelar";

                skillInforLabel.text = "Dano de ataque final x8";
                equipBtnLabel.text = "Equipar";
                unequipBtnLabel.text = "Cancelar";

                skillInforLabel2.text = "Recuperação completa!";
                equipBtnLabel2.text = "Equipar";
                unequipBtnLabel2.text = "Cancelar";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                skillInforLabel1.text = "Vulcano Danno x6 (ignora la difesa)";
                equipBtnLabel1.text = "Equipaggia";
                unequipBtnLabel1.text = "Annulla";

                skillInforLabel.text = "Attacco finale Danno x8";
                equipBtnLabel.text = "Equipaggia";
                unequipBtnLabel.text = "Annulla";

                skillInforLabel2.text = "Guarigione completa!";
                equipBtnLabel2.text = "Equipaggia";
                unequipBtnLabel2.text = "Annulla";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                skillInforLabel1.text = "Volcano damage x6 (ignore defense)";
                equipBtnLabel1.text = "Equip";
                unequipBtnLabel1.text = "Cancel";

                skillInforLabel.text = "Final attack damage x8";
                equipBtnLabel.text = "Equip";
                unequipBtnLabel.text = "Cancel";

                skillInforLabel2.text = "Complete Recovery!";
                equipBtnLabel2.text = "Equip";
                unequipBtnLabel2.text = "Cancel";
            }

        // The block overlay hides while the skill is unlocked (1) and shows while locked (0);
        // other values leave it as it is.
        if(finalSkillOn == 1)
        {
            fSBlock.SetActive(false);
        }
        else if(finalSkillOn == 0)
        {
            fSBlock.SetActive(true);
        }

		 if(finalVolOn == 1)
        {
            fVBlock.SetActive(false);
        }
        else if(finalVolOn == 0)
        {
            fVBlock.SetActive(true);
        }

        if(finalBOn == 1)
        {
            fBBlock.SetActive(false);
        }
        else if(finalBOn == 0)
        {
            fBBlock.SetActive(true);
        }

        // Shows the card for the chosen book and hides the others. skillChoiceInfor[3], the
        // no-skill panel, is used only when the value is 3.
        if(finalBookNum == 0)
        {
            bookChioceBtn.SetActive(true);
            skillChoiceIcon[0].SetActive(true);
            skillChoiceIcon[1].SetActive(false);
            skillChoiceIcon[2].SetActive(false);
            skillChoiceInfor[0].SetActive(true);
            skillChoiceInfor[1].SetActive(false);
            skillChoiceInfor[2].SetActive(false);
            skillChoiceInfor[3].SetActive(false);

            if(MainScene.instance.mLanguage == 0)
            {
                skillInforLabel.text = "파이널 어택 데미지 x 8";
                equipBtnLabel.text = "장착";
                unequipBtnLabel.text = "해제";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                skillInforLabel.text = "Final attack damage x8";
                equipBtnLabel.text = "Equip";
                unequipBtnLabel.text = "Cancel";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                skillInforLabel.text = "ファイナルアタックダメージ ×8";
                equipBtnLabel.text = "装着";
                unequipBtnLabel.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                skillInforLabel.text = "最后攻击伤害x8";
                equipBtnLabel.text = "装备";
                unequipBtnLabel.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                skillInforLabel.text = "Dano de ataque final x8";
                equipBtnLabel.text = "Equipar";
                unequipBtnLabel.text = "Cancelar";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                skillInforLabel.text = "Attacco finale Danno x8";
                equipBtnLabel.text = "Equipaggia";
                unequipBtnLabel.text = "Annulla";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                skillInforLabel.text = "Final attack damage x8";
                equipBtnLabel.text = "Equip";
                unequipBtnLabel.text = "Cancel";
            }
        }
        else if(finalBookNum == 1)
        {
            bookChioceBtn.SetActive(true);
            skillChoiceIcon[0].SetActive(false);
            skillChoiceIcon[1].SetActive(true);
            skillChoiceIcon[2].SetActive(false);
            skillChoiceInfor[0].SetActive(false);
            skillChoiceInfor[1].SetActive(true);
            skillChoiceInfor[2].SetActive(false);
            skillChoiceInfor[3].SetActive(false);

            if(MainScene.instance.mLanguage == 0)
            {
                skillInforLabel1.text = "볼케이노 데미지 x 6(방어무시)";
                equipBtnLabel1.text = "장착";
                unequipBtnLabel1.text = "해제";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                skillInforLabel1.text = "Volcano damage x6 (ignore defense)";
                equipBtnLabel1.text = "Equip";
                unequipBtnLabel1.text = "Cancel";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                skillInforLabel1.text = "ボルケーノダメージ×6（防御無視）";
                equipBtnLabel1.text = "装备";
                unequipBtnLabel1.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                skillInforLabel1.text = "火山伤害x6（无视防御）";
                equipBtnLabel1.text = "装备";
                unequipBtnLabel1.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                skillInforLabel1.text = "Danos no vulcão x6 (ignorar defesa)";
                equipBtnLabel1.text = "Equipar";
                unequipBtnLabel1.text = "Cancelar";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                skillInforLabel1.text = "Vulcano Danno x6 (ignora la difesa)";
                equipBtnLabel1.text = "Equipaggia";
                unequipBtnLabel1.text = "Annulla";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                skillInforLabel1.text = "Volcano damage x6 (ignore defense)";
                equipBtnLabel1.text = "Equip";
                unequipBtnLabel1.text = "Cancel";
            }
        }
        else if(finalBookNum == 2)
        {
            bookChioceBtn.SetActive(true);
            skillChoiceIcon[0].SetActive(false);
            skillChoiceIcon[1].SetActive(false);
            skillChoiceIcon[2].SetActive(true);
            skillChoiceInfor[0].SetActive(false);
            skillChoiceInfor[1].SetActive(false);
            skillChoiceInfor[2].SetActive(true);
            skillChoiceInfor[3].SetActive(false);

            if(MainScene.instance.mLanguage == 0)
            {
                skillInforLabel2.text = "완전 회복!";
                equipBtnLabel2.text = "장착";
                unequipBtnLabel2.text = "해제";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                skillInforLabel2.text = "Complete Recovery!";
                equipBtnLabel2.text = "Equip";
                unequipBtnLabel2.text = "Cancel";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                skillInforLabel2.text = "完全回復!";
                equipBtnLabel2.text = "装着";
                unequipBtnLabel2.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                skillInforLabel2.text = "完全回复！";
                equipBtnLabel2.text = "装备";
                unequipBtnLabel2.text = "解除";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                skillInforLabel2.text = "Recuperação completa!";
                equipBtnLabel2.text = "Equipar";
                unequipBtnLabel2.text = "Cancelar";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                skillInforLabel2.text = "Guarigione completa!";
                equipBtnLabel2.text = "Equipaggia";
                unequipBtnLabel2.text = "Annulla";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                skillInforLabel2.text = "Complete Recovery!";
                equipBtnLabel2.text = "Equip";
                unequipBtnLabel2.text = "Cancel";
            }
        }
        else if(finalBookNum == 3)
        {
            // No book chosen: writes the no-skill text, hides the choice button and shows only the
            // fourth info panel.
            if(MainScene.instance.mLanguage == 0)
            {
                Noskillinfor.text = "사용 가능한 스킬이 없습니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                Noskillinfor.text = "There is no skill that you can use.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                Noskillinfor.text = "使用できるスキルがありません。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                Noskillinfor.text = "没有可以使用的技能。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                Noskillinfor.text = "Não há habilidade que você possa usar.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                Noskillinfor.text = "Non ci sono abilità che puoi usare.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                Noskillinfor.text = "There is no skill that you can use.";
            }


            // Every icon and the three skill cards are hidden, so only the no-skill message stays
            // visible.
            bookChioceBtn.SetActive(false);
            skillChoiceIcon[0].SetActive(false);
            skillChoiceIcon[1].SetActive(false);
            skillChoiceIcon[2].SetActive(false);
            skillChoiceInfor[0].SetActive(false);
            skillChoiceInfor[1].SetActive(false);
            skillChoiceInfor[2].SetActive(false);
            skillChoiceInfor[3].SetActive(true);
        }

        //선택시 아이콘-무기
        for(int i=0; i<10; i++)
        {
            // Selection-screen icons get the same hide-all, show-one treatment as the main icons,
            // using index n-1 for item n.
            sWeaponIcon[i].SetActive(false);
        }

        //아머
        for(int i=0; i<10; i++)
        {
            sArmorIcon[i].SetActive(false);
        }

        //링
        for(int i=0; i<10; i++)
        {
            sRingIcon[i].SetActive(false);
        }

        //무기
        if(WeaponNum == 0)
        {
            // In every branch the help text for an empty slot is the same string that the
            // unconditional write further down sets again.
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(WeaponNum == 1)
        {
            // For example, WeaponNum 1 shows sWeaponIcon[0]; values above 10 show no selection
            // icon.
            sWeaponIcon[0].SetActive(true);
        }
        else if(WeaponNum == 2)
        {
            sWeaponIcon[1].SetActive(true);
        }
        else if(WeaponNum == 3)
        {
            sWeaponIcon[2].SetActive(true);
        }
        else if(WeaponNum == 4)
        {
            sWeaponIcon[3].SetActive(true);
        }
        else if(WeaponNum == 5)
        {
            sWeaponIcon[4].SetActive(true);
        }
        else if(WeaponNum == 6)
        {
            sWeaponIcon[5].SetActive(true);
        }
        else if(WeaponNum == 7)
        {
            sWeaponIcon[6].SetActive(true);
        }
        else if(WeaponNum == 8)
        {
            sWeaponIcon[7].SetActive(true);
        }
        else if(WeaponNum == 9)
        {
            sWeaponIcon[8].SetActive(true);
        }
        else if(WeaponNum == 10)
        {
            sWeaponIcon[9].SetActive(true);
        }
        //선택시 아이콘-방어구
        if(ArmorNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ArmorNum == 1)
        {
            sArmorIcon[0].SetActive(true);
        }
        else if(ArmorNum == 2)
        {
            sArmorIcon[1].SetActive(true);
        }
        else if(ArmorNum == 3)
        {
            sArmorIcon[2].SetActive(true);
        }
        else if(ArmorNum == 4)
        {
            sArmorIcon[3].SetActive(true);
        }
        else if(ArmorNum == 5)
        {
            sArmorIcon[4].SetActive(true);
        }
        else if(ArmorNum == 6)
        {
            sArmorIcon[5].SetActive(true);
        }
        else if(ArmorNum == 7)
        {
            sArmorIcon[6].SetActive(true);
        }
        else if(ArmorNum == 8)
        {
            sArmorIcon[7].SetActive(true);
        }
        else if(ArmorNum == 9)
        {
            sArmorIcon[8].SetActive(true);
        }
        else if(ArmorNum == 10)
        {
            sArmorIcon[9].SetActive(true);
        }

        //선택시 아이콘-반지
        if(ringNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ringNum == 1)
        {
            sRingIcon[0].SetActive(true);
        }
        else if(ringNum == 2)
        {
            sRingIcon[1].SetActive(true);
        }
        else if(ringNum == 3)
        {
            sRingIcon[2].SetActive(true);
        }
        else if(ringNum == 4)
        {
            sRingIcon[3].SetActive(true);
        }
        else if(ringNum == 5)
        {
            sRingIcon[4].SetActive(true);
        }
        else if(ringNum == 6)
        {
            sRingIcon[5].SetActive(true);
        }
        else if(ringNum == 7)
        {
            sRingIcon[6].SetActive(true);
        }
        else if(ringNum == 8)
        {
            sRingIcon[7].SetActive(true);
        }
        else if(ringNum == 9)
        {
            sRingIcon[8].SetActive(true);
        }
        else if(ringNum == 10)
        {
            sRingIcon[9].SetActive(true);
        }

        // Runs regardless of equipment, so after every StatReset itemInfor shows the
        // click-for-info prompt; tapping an icon can replace it afterwards.
        if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }

        //레벨업시 스탯버튼 활성화
        if(statPoint >=1)
        {
            // Inactive while points remain and active at exactly 0; a negative count leaves it
            // unchanged.
            statUp[2].SetActive(false);
        }
        else if(statPoint==0)
        {
            statUp[2].SetActive(true);
        }

//장비 아이콘-------------------

//무기
        for(int i=0; i<10; i++)
        {
            // Repeats Start's main-screen icon refresh, so a handler that changes WeaponNum,
            // ArmorNum or ringNum only needs to call StatReset.
            WeaponIconOut[i].SetActive(false);
        }

        //아머
        for(int i=0; i<10; i++)
        {
            ArmorIconOut[i].SetActive(false);
        }

        //링
        for(int i=0; i<10; i++)
        {
            RingIconOut[i].SetActive(false);
        }

        //무기
        if(WeaponNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(WeaponNum == 1)
        {
            WeaponIconOut[0].SetActive(true);
        }
        else if(WeaponNum == 2)
        {
            WeaponIconOut[1].SetActive(true);
        }
        else if(WeaponNum == 3)
        {
            WeaponIconOut[2].SetActive(true);
        }
        else if(WeaponNum == 4)
        {
            WeaponIconOut[3].SetActive(true);
        }
        else if(WeaponNum == 5)
        {
            WeaponIconOut[4].SetActive(true);
        }
        else if(WeaponNum == 6)
        {
            WeaponIconOut[5].SetActive(true);
        }
        else if(WeaponNum == 7)
        {
            WeaponIconOut[6].SetActive(true);
        }
        else if(WeaponNum == 8)
        {
            WeaponIconOut[7].SetActive(true);
        }
        else if(WeaponNum == 9)
        {
            WeaponIconOut[8].SetActive(true);
        }
        else if(WeaponNum == 10)
        {
            WeaponIconOut[9].SetActive(true);
        }

        //방어구
        if(ArmorNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ArmorNum == 1)
        {
            ArmorIconOut[0].SetActive(true);
        }
        else if(ArmorNum == 2)
        {
            ArmorIconOut[1].SetActive(true);
        }
        else if(ArmorNum == 3)
        {
            ArmorIconOut[2].SetActive(true);
        }
        else if(ArmorNum == 4)
        {
            ArmorIconOut[3].SetActive(true);
        }
        else if(ArmorNum == 5)
        {
            ArmorIconOut[4].SetActive(true);
        }
        else if(ArmorNum == 6)
        {
            ArmorIconOut[5].SetActive(true);
        }
        else if(ArmorNum == 7)
        {
            ArmorIconOut[6].SetActive(true);
        }
        else if(ArmorNum == 8)
        {
            ArmorIconOut[7].SetActive(true);
        }
        else if(ArmorNum == 9)
        {
            ArmorIconOut[8].SetActive(true);
        }
        else if(ArmorNum == 10)
        {
            ArmorIconOut[9].SetActive(true);
        }

        //반지
        if(ringNum == 0)
        {
            if(MainScene.instance.mLanguage == 0)
            {
                itemInfor.text = "장비 아이콘을 누르면 정보가 나타납니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                itemInfor.text = "装備ボタンを押すと情報を確認できます。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                itemInfor.text = "点击装备图标可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                itemInfor.text = "As informações aparecem quando você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                itemInfor.text = "Le informazioni appaiono quando clicchi sull'icona dell'equipaggiamento.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                itemInfor.text = "Information appears when you click on equipment icon.";
            }
        }
        else if(ringNum == 1)
        {
            RingIconOut[0].SetActive(true);
        }
        else if(ringNum == 2)
        {
            RingIconOut[1].SetActive(true);
        }
        else if(ringNum == 3)
        {
            RingIconOut[2].SetActive(true);
        }
        else if(ringNum == 4)
        {
            RingIconOut[3].SetActive(true);
        }
        else if(ringNum == 5)
        {
            RingIconOut[4].SetActive(true);
        }
        else if(ringNum == 6)
        {
            RingIconOut[5].SetActive(true);
        }
        else if(ringNum == 7)
        {
            RingIconOut[6].SetActive(true);
        }
        else if(ringNum == 8)
        {
            RingIconOut[7].SetActive(true);
        }
        else if(ringNum == 9)
        {
            RingIconOut[8].SetActive(true);
        }
        else if(ringNum == 10)
        {
            RingIconOut[9].SetActive(true);
        }

        // Resets the skill description area to its prompt each refresh, replacing any text a
        // SkillInformation handler left.
        if(MainScene.instance.mLanguage == 0)
            {
                skillInformation.text = "스킬을 누르면 정보를 확인 할 수 있습니다.";
            }
            else if(MainScene.instance.mLanguage == 1)
            {
                skillInformation.text = "You can check the information.";
            }
            else if(MainScene.instance.mLanguage == 2)
            {
                skillInformation.text = "使用できるスキルがありません。";
            }
            else if(MainScene.instance.mLanguage == 3)
            {
                skillInformation.text = "点击技能可以查看信息。";
            }
            else if(MainScene.instance.mLanguage == 4)
            {
                skillInformation.text = "você clica no ícone de equipamento.";
            }
            else if(MainScene.instance.mLanguage == 5)
            {
                skillInformation.text = "Puoi controllare le informazioni.";
            }
            else if(MainScene.instance.mLanguage >= 6)
            {
                skillInformation.text = "You can check the information.";
            }
    }

    //스킬 팝업
    public void FinalSkillChoiced()
    {
        // Stores the choice in memory and under MainFinalBookNum; the skill panel changes only on
        // the next StatReset.
        finalBookNum = 0;
        PlayerPrefs.SetInt("MainFinalBookNum", 0);
    }
    public void FinalVolChoiced()
    {
        finalBookNum = 1;
        PlayerPrefs.SetInt("MainFinalBookNum", 1);
    }
    public void FinalBChoiced()
    {
        finalBookNum = 2;
        PlayerPrefs.SetInt("MainFinalBookNum", 2);
    }
    /// <summary>
    /// 3 means no book; StatReset then shows the no-skill panel and hides the choice button.
    /// </summary>
    public void FinalChoicedCancel()
    {
        finalBookNum = 3;
        PlayerPrefs.SetInt("MainFinalBookNum", 3);
    }
// 레벨업 시 스탯 관리
    public void AtkUpgrade()
    {
        // Spends one point for one base attack. StatReset redraws totals and the statUp cover
        // before both new values are saved.
        statPoint--;
        heroAtk++;
        StatReset();

        PlayerPrefs.SetInt("heroAtk", heroAtk);
        PlayerPrefs.SetInt("statPoint", statPoint);
        // Repeats the cover check that StatReset already made with the same statPoint.
        if(statPoint >=1)
        {
            statUp[2].SetActive(false);
        }
        else if(statPoint==0)
        {
            statUp[2].SetActive(true);
        }
    }

    public void DfnUpgrade()
    {
        // Same flow as AtkUpgrade, for defence.
        statPoint--;
        heroDfn++;
        StatReset();

        PlayerPrefs.SetInt("heroDfn", heroDfn);
        PlayerPrefs.SetInt("statPoint", statPoint);
        if(statPoint >=1)
        {
            statUp[2].SetActive(false);
        }
        else if(statPoint==0)
        {
            statUp[2].SetActive(true);
        }
    }

    //스킬 인포 출력
    public void SkillInformation01()
    {
        // Each SkillInformation0N handler writes a fixed description in the current language into
        // skillInformation, using the same language indexes as elsewhere.
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv3 ATK 80% 방어무시 공격. 분노 0.5";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv3 ATK 80% Dfn ignore atk. Rage 0.5";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv3 ATK 80% 防御無視攻撃　怒り0.5";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv3 ATK 80% 无视防御 攻击. 愤怒 0.5";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv3 ATK 80% Proteção de ataque. Raiva 0,5";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv3 ATT 70% Attacco ignora Difesa. Rabbia 0.5";
        }
        else if(MainScene.instance.mLanguage >=6)
        {
            skillInformation.text = "Lv3 ATK 80% Dfn ignore atk. Rage 0.5";
        }
    }
    /// <summary>
    /// Description text for the level-5 defence skill.
    /// </summary>
    public void SkillInformation02()
    {
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv5 DFN 200% 1턴 방어 업. 분노 1";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv5 DFN 200% 1 turn Dfn up. Rage 1";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv5 DFN 200% 1ターンの間防御アップ 怒り1";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv5 DFN 200% 1回 加强防御. 愤怒 1";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv5 DFN 200% rodada 1 Defesa aumentada. Raiva 1";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv5 DIF 200% Aumento Difesa per 1 turno. Rabbia 1";
        }
        else if(MainScene.instance.mLanguage >=6)
        {
            skillInformation.text = "Lv5 DFN 200% 1 turn Dfn up. Rage 1";
        }
    }
    public void SkillInformation03()
    {
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv10 ATK 130% 공격. 분노 1";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv 10 Power 130% Atk rage 1";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv10 攻撃力130%　攻撃 怒り1";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv10 ATK 130% 攻击. 愤怒 1";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv 10 Poder 130%, ataque. Raiva 1";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv 10 Potenza 70%, Ignora Difesa rabbia 10";
        }
        else if(MainScene.instance.mLanguage >=6)
        {
            skillInformation.text = "Lv 10 Power 130% Atk rage 1";
        }
    }
    public void SkillInformation04()
    {
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv12 ATK 200% 1턴 공격 업. 분노 1";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv12 ATK 200% 1 turn Power up. rage 1";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv12 ATK 200% 1ターンの間攻撃アップ 怒り1";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv12 ATK 200% 1回 加强攻击. 愤怒 1";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv12 ATK 200% rodada 1 Energizar. raiva 1";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv12 ATT 200% Aumento Potere per 1 turno. rabbia 1";
        }
        else if(MainScene.instance.mLanguage >= 6)
        {
            skillInformation.text = "Lv12 ATK 200% 1 turn Power up. rage 1";
        }
    }
    /// <summary>
    /// Description text for the level-15 energy skill; the texts for different languages give
    /// different percentages.
    /// </summary>
    public void SkillInformation05()
    {
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv15 ATK 70% 만큼 에너지 회복. 분노 1";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv15 ATK Energy recovery by 100%. Rage 1";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv15 ATK 70% 分のエネルギー回復 怒り1";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv15 回复 ATK 70% 的元气. 愤怒 1";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv15 ATK Recuperação de energia em 70%. Raiva 1";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv15 ATT Ripristino dell'energia del 100%. Rabbia 1";
        }
        else if(MainScene.instance.mLanguage >= 6)
        {
            skillInformation.text = "Lv15 ATK Energy recovery by 100%. Rage 1";
        }
    }
    // 상태이상     
    public void SkillInformation06()
    {
        // Description text for the level-20 attack skill.
        if(MainScene.instance.mLanguage == 0)
        {
            skillInformation.text = "Lv20 ATK 300% HP 10% 감소 공격. 분노 3";
        } 
        else if(MainScene.instance.mLanguage == 1)
        {
            skillInformation.text = "Lv20 ATK 300% HP 10% reduction atk. Rage 3";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            skillInformation.text = "Lv20 ATK 300% HP 10%減少攻撃 怒り3";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            skillInformation.text = "Lv20 ATK 300% HP 10% 减少攻击. 愤怒 3";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            skillInformation.text = "Lv20 ATK 300% HP Redução de 10%. Raiva 3";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            skillInformation.text = "Lv20 ATT 300% Attacco riduzione HP del 10%. Rabbia 3";
        }
        else if(MainScene.instance.mLanguage >= 6)
        {
            skillInformation.text = "Lv20 ATK 300% HP 10% reduction atk. Rage 3";
        }
    }
    /// <summary>
    /// The three control buttons only store controllNum. The gameControll and pauseCancel objects
    /// change only in Start, so the new layout appears after the scene loads again.
    /// </summary>
    public void ControllLeftBtn()
    {
        controllNum = 2;
        PlayerPrefs.SetInt("controllNum",2);
    }
    public void ControllCenterBtn()
    {
        controllNum = 1;
        PlayerPrefs.SetInt("controllNum",1);
    }
    public void ControllRightBtn()
    {
        controllNum = 0;
        PlayerPrefs.SetInt("controllNum",0);
    }

    /// <summary>
    /// Opens the avatar menu: stops walking without changing the time scale, covers avatars that
    /// aren't owned and marks the equipped one.
    /// </summary>
    public void DominateOpen()
    {
        instance.herowalkNum = 0;

        // The cover stays while the avatar isn't owned (0) and is removed at 1.
        if(blacksuitNum == 0)
        {
            avataDoBlock[0].SetActive(true);
        }
        else if(blacksuitNum == 1)
        {
            avataDoBlock[0].SetActive(false);
        }

        if(darkKnightNum == 0)
        {
            avataDoBlock[1].SetActive(true);
        }
        else if(darkKnightNum == 1)
        {
            avataDoBlock[1].SetActive(false);
        }

        // Rank 0 marks neither avatar; rank 1 marks the first and rank 2 the second.
        if(GUserRank == 0)
        {
            avataChoiceBlock[0].SetActive(false);
            avataChoiceBlock[1].SetActive(false);
        }
        else if(GUserRank == 1)
        {
            avataChoiceBlock[0].SetActive(true);
            avataChoiceBlock[1].SetActive(false);
        }
        else if(GUserRank == 2)
        {
            avataChoiceBlock[0].SetActive(false);
            avataChoiceBlock[1].SetActive(true);
        }
    }

    
    /// <summary>
    /// Spends a life to reload from the title scene. With no lives left it does nothing.
    /// </summary>
    public void DependSavefile()
    {
      if(GHeroLifeNum >= 1)
      {
          // LoadScene finishes later in the frame, so the PlayerPrefs writes below still run
          // before the scene changes.
          GHeroLifeNum--;
        SceneManager.LoadScene("MainTitle");
        PlayerPrefs.SetInt("mHeroLifeNum", GHeroLifeNum);
        PlayerPrefs.SetInt("MainHeroHp", FullHp);

        // MainHeroHp is set to full HP, so the reloaded run starts healed.
        PlayerPrefs.SetInt("battleSaveReset", 0);
      }
    }
    // Atv 버튼에 달린 이벤트. 유져 등급을 조정해주고, 아바타 활성화. 유져 능력치도 계산해줌.
    public void BlackSuitEquip()
    {
        GUserRank = 1;
        PlayerPrefs.SetInt("userRank", GUserRank);

        // Attack bonus from base attack plus equipment. For example, base 20 gives 6. GUserDef is
        // cleared so the other avatar's defence bonus stops counting.
        int baseAtk = heroAtk + weaponATK + armorATK + ringATK;
        GUserAtk = (int)Mathf.Round(baseAtk*0.3f);
        GUserDef = 0;

        // The attack total goes into totalAtk, which battles use, and onto the label.
        totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

        //능력치 업데이트.
        heroAtkLabel.text = string.Empty + totalAtk; 
        heroDfnLabel.text = string.Empty + totalDef;

        // Marks the first avatar as equipped and shows animation set 2; unlike StatReset, labels
        // update here directly.
        avataChoiceBlock[0].SetActive(true);
        avataChoiceBlock[1].SetActive(false);

        //아바타 활성화
        for(int i=0; i<20; i++)
        {
            HeroAvataAni1[i].SetActive(false);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni2[i].SetActive(true);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni3[i].SetActive(false);
        }
    }
    
    // Atv 버튼에 달린 이벤트. 유져 등급을 조정해주고, 아바타 활성화. 유져 능력치도 계산해줌.
    public void DarkKnightEquip()
    {
        GUserRank = 2;
        PlayerPrefs.SetInt("userRank", GUserRank);

        // Defence bonus from base defence plus equipment. For example, base 10 gives 3. GUserAtk
        // is cleared so the first avatar's attack bonus stops counting.
        int baseDef = heroDfn + weaponDEF + armorDEF + ringDEF;
        GUserDef = (int)Mathf.Round(baseDef*0.3f);
        GUserAtk = 0;

        //능력치 업데이트.
        totalAtk = heroAtk + weaponATK + armorATK+ ringATK + GUserAtk + buffAtk;
        // The defence total goes into totalDef, which battles use, and onto the label.
        totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef + buffDef;

        heroAtkLabel.text = string.Empty + totalAtk;
        heroDfnLabel.text = string.Empty + totalDef;

        // Marks the second avatar as equipped and shows animation set 3.
        avataChoiceBlock[0].SetActive(false);
        avataChoiceBlock[1].SetActive(true);

        //아바타 활성화
        for(int i=0; i<20; i++)
        {
            HeroAvataAni1[i].SetActive(false);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni2[i].SetActive(false);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni3[i].SetActive(true);
        }
    }
    
    public void UnEquipAvata()
    {
        // Rank 0 clears both bonuses, so the totals fall back to base plus equipment plus potion
        // buff.
        GUserRank = 0;
        PlayerPrefs.SetInt("userRank", GUserRank);

        GUserAtk = 0;
        GUserDef = 0;

        totalAtk = heroAtk + weaponATK + armorATK+ ringATK+ GUserAtk+ buffAtk;
            totalDef = heroDfn + weaponDEF + armorDEF+ ringDEF + GUserDef+ buffDef;

        heroAtkLabel.text = string.Empty + totalAtk;
        heroDfnLabel.text = string.Empty + totalDef;

        // Clears both equipped marks and shows the default animation set 1.
        avataChoiceBlock[0].SetActive(false);
        avataChoiceBlock[1].SetActive(false);

        //아바타 활성화
        for(int i=0; i<20; i++)
        {
            HeroAvataAni1[i].SetActive(true);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni2[i].SetActive(false);
        }
        for(int i=0; i<20; i++)
        {
            HeroAvataAni3[i].SetActive(false);
        }
    }

    //튜토리얼 끝.
    public void TutoEnd()
    {
        // Saved under MaintutoNum, the key Start reads for tutorialNum.
        tutorialNum = 0;
        PlayerPrefs.SetInt("MaintutoNum", tutorialNum);
    }
//뒤로가기 버튼
    public void BtnPlus()
    {
        // Escape depth counter read by Update: 0 or below means nothing open, 1 a first-level
        // window, 2 a nested popup. Buttons that open a window call this.
        BackBtn.instance.btnBack ++;
    }

    /// <summary>
    /// Called when a window closes by button, keeping the counter in step with Escape handling.
    /// </summary>
    public void BtnMinus()
    {
        BackBtn.instance.btnBack --;
    }
//노멀UI스트롱
    public void NormalUIOff()
    {
        // Hides the first two normal-mode UI objects; NormalUI needs at least two entries.
        NormalUI[0].SetActive(false);
        NormalUI[1].SetActive(false);
    }
//구글리뷰요청
    public void GoogleReviewLink()
    {
        // Opens the store review page through Application.OpenURL, which hands it to the system.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EvbeTro.TheTowerOfLostGold");
    }
//홈페이지 링크
    public void MyHomepageLink()
    {
        // Opens the developer's homepage through Application.OpenURL.
        Application.OpenURL("https://www.evbetro.com/");
    }

    public void HealReset()
    {
      
        // Pauses before filling the heal popup, so the game stays stopped while it is open.
        Pause();
        if(MainScene.instance.mLanguage == 0)
        {
            healInforLabel.text=GHealTimeNum+"초 동안 전투 중 매 턴마다 에너지 5% 회복";
        }
        else if(MainScene.instance.mLanguage == 1)
        {
            healInforLabel.text="Recovering 5% Energy for every turn for "+GHealTimeNum+" seconds in combat.";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            healInforLabel.text=GHealTimeNum+"秒間、戦闘中のターンごとにエネルギー5％回復";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            healInforLabel.text="在战斗中每回合恢复5％能量，持续"+GHealTimeNum+"秒。";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            healInforLabel.text="Recuperando 5% de energia para cada turno em "+GHealTimeNum+" segundos em combate.";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            healInforLabel.text="Recupero del 5% di energia per ogni turno per "+GHealTimeNum+" secondi in combattimento";
        }
        else if(MainScene.instance.mLanguage >= 6)
        {
            healInforLabel.text="Recovering 5% Energy for every turn for "+GHealTimeNum+" seconds in combat.";
        }

//포션경험치

        //경험치 텍스트 출력
        healLvInforLabel.text="Lv"+GHPNLv;
        //경헙치 

        healPopBar.fillAmount = (healExp*1.0f / 10);

        // The bar and label assume ten uses per level. For example, healExp 4 shows "4 / 10" and a
        // 0.4 fill; at level 10 the pinned 10 shows a full bar.
        healExpLabel.text = healExp +" / 10";
    }

    public void PowerReset()
    {
       
        // Shows the duration last computed in GPowerTimeNum. Unlike HealReset it does not pause;
        // PowerPotionStart pauses itself when it opens this popup.
        if(MainScene.instance.mLanguage == 0)
        {
            powerInforLabel.text=GPowerTimeNum+"초 동안 공격력, 방어력 5% 증가";
        }
        else if(MainScene.instance.mLanguage == 1)
        {
            powerInforLabel.text="5% of Attack Power and Defensive Power Increases for "+GPowerTimeNum+" seconds";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            powerInforLabel.text=GPowerTimeNum+"秒間、攻撃力、防御力5％増加";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            powerInforLabel.text="5％的攻击强度和防御力提升"+GPowerTimeNum+"秒";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            powerInforLabel.text="5% O Poder de Ataque e Poder Defensivo aumentam em "+GPowerTimeNum+" segundos.";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            powerInforLabel.text="Il 5% della Potenza di attacco e Potenza difensiva aumenta per "+GPowerTimeNum+" secondi";
        }
        else if(MainScene.instance.mLanguage >=6)
        {
            powerInforLabel.text="5% of Attack Power and Defensive Power Increases for "+GPowerTimeNum+" seconds";
        }
//경험치 텍스트 출력

        powerLvInforLabel.text="Lv"+GPPNLv;
        //경헙치 

        powerPopBar.fillAmount = (powerExp*1.0f / 10);

        // Same ten-use scale as the heal popup.
        powerExpLabel.text = powerExp +" / 10";
    }

    public void RareReset()
    {
       
        // Rare potion popup text with the current duration, followed by the same level and use bar
        // as the other popups.
        if(MainScene.instance.mLanguage == 0)
        {
            rareInforLabel.text=GRareTimeNum+"초 동안 몬스터 잡으면 마리당 \n R 코인 0~2개 획득";
        }
        else if(MainScene.instance.mLanguage == 1)
        {
            rareInforLabel.text="Gain 0-2 of R coins per monster when you defeat the monster for "+GRareTimeNum+"seconds";
        }
        else if(MainScene.instance.mLanguage == 2)
        {
            rareInforLabel.text=GRareTimeNum+"秒間、モンスターを倒すと1匹あたりRコイン0～2枚獲得！";
        }
        else if(MainScene.instance.mLanguage == 3)
        {
            rareInforLabel.text="当你以["+"]秒击败怪物时，每个怪物获得0~2到"+GRareTimeNum+"个硬币";
        }
        else if(MainScene.instance.mLanguage == 4)
        {
            rareInforLabel.text="Ganhe 0-2 moedas quando você derrotar o monstro em "+GRareTimeNum+" segundos.";
        }
        else if(MainScene.instance.mLanguage == 5)
        {
            rareInforLabel.text="Guadagna 0-2 di monete R per mostro quando sconfiggi il mostro per "+GRareTimeNum+" secondi";
        }
        else if(MainScene.instance.mLanguage >=6)
        {
            rareInforLabel.text="Gain 0-2 of R coins per monster when you defeat the monster for "+GRareTimeNum+"seconds";
        }

        //경험치 텍스트 출력
        rareLvInforLabel.text="Lv"+GRGPNLv;
        //경헙치 

        rarePopBar.fillAmount = (rareExp*1.0f / 10);

        // Same ten-use scale as the heal popup.
        rareExpLabel.text = rareExp +" / 10";
    }

    public void HealPotionStart()
    {
        //Heal---------
         if(GHealBoolNum == 0)
         {  
            // Duration is 240 s plus 60 s for each level from 0 to GHPNLv inclusive. Level 0 gives
            // 300 s and level 10 gives 240 + 11 × 60 = 900 s.
            GHealTimeNum=240;
            for(int i = 0; i <= GHPNLv;i++)
            { 
              GHealTimeNum+=60;
            }
            // With no potions it only opens healPop; the timer stays off and the duration just
            // computed is left in GHealTimeNum for the popup text.
            if(GhealPotionNum < 1)
            {
                healPop.SetActive(true); 
            }
            else if(GhealPotionNum >= 1)
            {
                // Each use adds one. For example, at level 3 with 9 uses, this use makes 10, which
                // resets the counter to 0 and saves level 4.
                healExp++;
                PlayerPrefs.SetInt("mainHealExp",healExp);

                // Below level 10 the counter rolls over at 10; at 10 or above both counter and
                // level are pinned and saved as 10.
                if(GHPNLv < 10)
                {
                    if(healExp >= 10)
                    {
                        healExp = 0;
                        PlayerPrefs.SetInt("mainHealExp",healExp);

                        GHPNLv++;
                        PlayerPrefs.SetInt("mHPNLv", GHPNLv);
                    }
                }
                else if(instance.GHPNLv >= 10)
                {
                    // Pins the counter and level at their maximum of 10.
                    healExp = 10;
                    PlayerPrefs.SetInt("mainHealExp",healExp);
                    GHPNLv = 10;
                    PlayerPrefs.SetInt("mHPNLv", GHPNLv);
                }
                    
                
                // Starts the timer. Update now counts GHealTimeNum down each frame and ends the
                // potion at 0.
                GHealBoolNum = 1;
                PlayerPrefs.SetInt("mainHealBoolNum", GHealBoolNum);

                healTimeObj.SetActive(true);
                healDoing.SetActive(true);                
                // The potion is used up only after the timer starts; StatReset then redraws the
                // count, or "AD" at 0.
                GhealPotionNum--;
                PlayerPrefs.SetInt("mainHealPotionNum", GhealPotionNum);
                StatReset();
            }  
        }   
        else if(GHealBoolNum == 1)
        {
            // A running heal potion can't be stacked; the popup tells the player instead.
            alreadyPop.SetActive(true);
        }       
    }
    public void PowerPotionStart()
    {

        if(GPowerBoolNum == 0)
        {
            // Same duration formula as the heal potion: 240 + 60 × (GPPNLv + 1) seconds.
            GPowerTimeNum=240;
            for(int i = 0; i <= GPPNLv;i++)
            { 
              GPowerTimeNum+=60;
            }
            // With no potions it opens the popup, fills its text and pauses the game.
            if(GpowerPotionNum < 1)
            {
                powerPop.SetActive(true); 
                PowerReset();
                Pause();
            }
            else if(GpowerPotionNum >= 1)
            {
                // Same use counter and level-up rule as the heal potion.
                powerExp++;
                PlayerPrefs.SetInt("mainPowerExp",powerExp);

                if(GPPNLv < 10)
                {
                    if(powerExp >= 10)
                    {
                        powerExp = 0;
                        PlayerPrefs.SetInt("mainPowerExp",powerExp);
                        GPPNLv++;
                        PlayerPrefs.SetInt("mPPNLv", GPPNLv);
                    }
                }
                else if(instance.GPPNLv >= 10)
                {
                    powerExp = 10;
                    PlayerPrefs.SetInt("mainPowerExp",powerExp);
                    GPPNLv = 10;
                    PlayerPrefs.SetInt("mPPNLv", GPPNLv);
                }

                // Computes the buff immediately with the minimum of 1, so the StatReset below
                // already shows the raised totals.
                int pAtk = heroAtk +  weaponATK + armorATK + ringATK + GUserAtk;
            float buffA = Mathf.Round(pAtk*0.05f);
            if(buffA <=1)
            {
                buffAtk=1;
            }
            else if(buffA >=1)
            {
                buffAtk=(int)buffA;
            }

            int pDef = heroDfn +  weaponDEF+ ringDEF + armorDEF + GUserDef;
            float buffB = Mathf.Round(pDef*0.05f);
            if(buffB <=1)
            {
                buffDef=1;
            }
            else if(buffB >=1)
            {
                buffDef=(int)buffB;
            }

                // Spends the potion, sets the running flag and shows the timer; the flag is saved
                // after the objects change.
                GpowerPotionNum--;
                PlayerPrefs.SetInt("mainPowerPotionNum", GpowerPotionNum);
                GPowerBoolNum = 1;
                powerTimeObj.SetActive(true);
                powerDoing.SetActive(true);
                PlayerPrefs.SetInt("mainPowerBoolNum", GPowerBoolNum);
                

                StatReset();

            }    
            
        }   
        else if(GPowerBoolNum == 1)
        {
            alreadyPop.SetActive(true);
        }               
    }
    public void RarePotionStart()
    {



        if(GRareBoolNum == 0)
        {
            // Same duration formula: 240 + 60 × (GRGPNLv + 1) seconds.
            GRareTimeNum=240;
            for(int i = 0; i <= GRGPNLv;i++)
            { 
              GRareTimeNum+=60;
            }
            // With no potions it opens the popup with its text and pauses, like the power potion.
            if(GrareGetPotionNum < 1)
            {
                rarePop.SetActive(true); 
                RareReset();
                Pause();
            }
            else if(GrareGetPotionNum >= 1)
            {
                // Same use counter and level-up rule as the other potions.
                rareExp++;
                PlayerPrefs.SetInt("mainRareExp",rareExp);

                if(GRGPNLv < 10)
                {
                    if(rareExp >= 10)
                    {
                        rareExp = 0;
                        PlayerPrefs.SetInt("mainRareExp",rareExp);
                        instance.GRGPNLv ++;
                        PlayerPrefs.SetInt("mRGPNLv", GRGPNLv);
                    }
                }
                else if(instance.GRGPNLv >= 10)
                {
                    rareExp = 10;
                    PlayerPrefs.SetInt("mainRareExp",rareExp);
                    GRGPNLv = 10;
                    PlayerPrefs.SetInt("mRGPNLv", GRGPNLv);
                }

                // Spends the potion and starts the timer. Unlike the power potion, no stat changes
                // here; StatReset only redraws labels.
                GrareGetPotionNum--;
                PlayerPrefs.SetInt("mainRareGetPotionNum", GrareGetPotionNum);
                GRareBoolNum = 1;
                rareTimeObj.SetActive(true);
                PlayerPrefs.SetInt("mainRareBoolNum", GRareBoolNum);
                rareDoing.SetActive(true);  
                StatReset();              
            }           
        }   
        else if(GRareBoolNum == 1)
        {
            alreadyPop.SetActive(true);
        }     
    }

    void Update()
    {
        // Escape steps back one level of the window stack kept in BackBtn.instance.btnBack.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Nothing open: opens the pause window (backBtnObj[10]), sets the depth to 1 and
            // pauses.
            if(BackBtn.instance.btnBack <=0)
            {
                BackBtn.instance.btnBack = 1;
                //pause
                backBtnObj[10].SetActive(true);
                //pause

                Pause();
            }
            else if(BackBtn.instance.btnBack == 1)
            {
                //pause 
                BackBtn.instance.btnBack = 0;
                // Depth 1: closes every first-level window listed, including the pause window,
                // sets the depth to 0 and resumes time and walking.
                backBtnObj[0].SetActive(false);//스탯s
                backBtnObj[1].SetActive(false);//도감s
                backBtnObj[2].SetActive(false);//장비s
                backBtnObj[3].SetActive(false);//옵션s
                backBtnObj[5].SetActive(false);//플로어
                backBtnObj[11].SetActive(false);//스탯버튼
                backBtnObj[10].SetActive(false);//포즈
                backBtnObj[16].SetActive(false);//확률
                backBtnObj[17].SetActive(false);//장비
                backBtnObj[18].SetActive(false);//플레이어_장비
                backBtnObj[19].SetActive(false);//도감_전체_일땐
                backBtnObj[20].SetActive(false);//몬스터
                backBtnObj[22].SetActive(false);
                //pause
                UnPause();
            }
            else if(BackBtn.instance.btnBack == 2)
            {
                // Depth 2: closes the nested skill popups and info panels and drops to depth 1,
                // leaving the game paused if it was.
                BackBtn.instance.btnBack --;
                //pause
                backBtnObj[6].SetActive(false);
                backBtnObj[7].SetActive(false);
                backBtnObj[8].SetActive(false);

                backBtnObj[12].SetActive(false);//info볼트
                backBtnObj[13].SetActive(false);//info파스
                backBtnObj[14].SetActive(false);//info리저
                backBtnObj[15].SetActive(false);//info숏

                backBtnObj[21].SetActive(false);//info전체

                backBtnObj[9].SetActive(false);//스킬센터
            }
        }
                //타이머
        if(GHealBoolNum==1)
        {
            // Formats the remaining time as mm:ss. For example, 305.4 s gives minutes 5 and
            // seconds floor(5.4) = 5, so "05:05".
            float minutes = Mathf.Floor(GHealTimeNum/60);
            float seconds = Mathf.Floor(GHealTimeNum % 60);

            healTimeLabel.text = string.Format("{0:00}:{1:00}",minutes,seconds);
            // Scaled time is used, so the countdown stops while Time.timeScale is 0.
            GHealTimeNum-=Time.deltaTime;

            // When the timer hits 0 it clears the flag, saves it, hides the indicators and redraws
            // through StatReset.
            if(GHealTimeNum<=0)
            {
                GHealBoolNum = 0;
                PlayerPrefs.SetFloat("mainHealBoolNum", GHealBoolNum);  
                healTimeObj.SetActive(false);
                healDoing.SetActive(false);
                StatReset();
            }
        }

        if(GPowerBoolNum==1)
        {
            // Same mm:ss countdown for the power potion.
            float minutes = Mathf.Floor(GPowerTimeNum/60);
            float seconds = Mathf.Floor(GPowerTimeNum % 60);
            powerTimeLabel.text = string.Format("{0:00}:{1:00}",minutes,seconds);
            GPowerTimeNum-=Time.deltaTime;
            if(GPowerTimeNum<=0)
            {
                // On expiry the flag is cleared, saved and the indicators hidden.
                GPowerBoolNum = 0;
                PlayerPrefs.SetFloat("mainPowerBoolNum", GPowerBoolNum);
                powerTimeObj.SetActive(false);
                powerDoing.SetActive(false);
                // The buffs are zeroed before StatReset, which skips the buff block now that the
                // flag is 0, so the totals drop back at once.
                buffDef=0;
                buffAtk=0;
                StatReset();
            }
        }

        if(GRareBoolNum==1)
        {
            // Same mm:ss countdown for the rare potion.
            float minutes = Mathf.Floor(GRareTimeNum/60);
            float seconds = Mathf.Floor(GRareTimeNum % 60);
            rareTimeLabel.text = string.Format("{0:00}:{1:00}",minutes,seconds);
            GRareTimeNum-=Time.deltaTime;

            if(GRareTimeNum<=0)
            {
                // On expiry the flag is cleared and saved, the indicators hidden, and the labels
                // redrawn.
                GRareBoolNum = 0;
                PlayerPrefs.SetFloat("mainRareBoolNum", GRareBoolNum);
                rareTimeObj.SetActive(false);
                rareDoing.SetActive(false);
                StatReset();
            }
           
        }
    }
}
