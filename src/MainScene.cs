/*
 * Title-screen controller for loading saves, starting new normal or hard games, picking a language
 * and handling the Escape key. Awake makes the first instance the shared static one, and Start
 * fills the fields from PlayerPrefs and PlayerPrefsElite. Start then clears the stored potion
 * timers and decides whether the load button is blocked. The menu handlers either write the fields
 * back for a load or reset progress keys for a new game. Escape handling shares the
 * BackBtn.instance.btnBack counter with BtnPlus and BtnMinus, so that counter has to match which
 * panels are open.
 */
using UnityEngine;

public class MainScene : MonoBehaviour
{
	/// <summary>
	/// Set in Awake only while still null, so the first MainScene to wake stays the shared instance
	/// and any later one does not replace it.
	/// </summary>
	public static MainScene instance;

	public GameObject translateObj;
	public int firstTransObj;


	//게임 실행 불러오기 리셋 신택
	public int gameStart;
	public int resetAllStat;//전체 리셋
	public int stageFloor;//현재 층
	public int gameModeNum;//모드
	public int saveFile;
	public int donationNum;

	public GameObject loadBlock;
	public GameObject newStart;
	public GameObject loadGame;
	public GameObject noticeGame;
	public GameObject gameExit;
	public GameObject TransUI;
	public GameObject[] back3Btn;

	public int languageNum;//언어 넘버
	public UILabel[] menuBtn;
	public UILabel[] newStartLabel;
	public UILabel[] LoadLabel;
	public UILabel[] noticeLabel;
	public UILabel[] gameOverLabel;


	public UILabel lvLabel;
	public UILabel hpLabel;
	public UILabel expLabel;
	public UISprite heroHpbar;
	public UISprite heroExpbar;
	//히어로 스탯//주인공 세이브
	public int MainHeroLv;
	public int MainHeroHp;
	public int MainHeroExp;
	public int MainHeroAtk;
	public int MainHeroDfn;
	public int MainGold;
	public int MainNormalKey;
	public int MainRareKey;
	public int MainUniqeKey;
	public int MainStatPoint;
	public int MainEventKey;
	public int MainFullHp;
	public int MainFullExp;

	//층number
	public UILabel floorNameLabel;

	public UILabel floorNameLabelBack;




	//무기나 아이템
	public int MainWeaponATK;
	public int MainWeaponDEF;
	public int MainArmorATK;
	public int MainArmorDEF;
	public int MainRingATK;
	public int MainRingDEF;

	//유물위치
	public int MainFinalBookNum;
	public int MainArmorNum;
	public int MainWeaponNum;
	public int MainRingNum;
	//히어로 스킬
	public int MainFinalskillOn;
	public int MainVolSKillOn;
	public int MainBSkillOn;

	public int MainUserAtk;
	public int MainUserDef;

	public int MainSpeedX;
	//생기는 곳 확이용!
	public string MapNumLoding;
	public string mapName;
	public int heroSaveMapPostion;
	public int heroSaveTempNum;

	public UILabel MaintimerLabel;
	//전투 리셋
	public int battleSaveReset;

	public float TestNumber;

	/// <summary>
	/// One saved entry per element under keys like "monlife[3]"; the Inspector-set array lengths
	/// decide how many keys Start reads and how many GameModeNormal and GameModeHard delete.
	/// </summary>
	public int[] monlife;
	public int[] locklife;
	public int[] itemlife;
	public int userRank;

	public int[] finalBooklife;//특수아이템

	public int tempCoin;

	public int mainHealPotionNum;
	public int mainPowerPotionNum;
	public int mainRareGetPotionNum;


	public int mHPNLv;
	public int mPPNLv;
	public int mRGPNLv;


	public int mAdRemover;
	public int mSaveProtect;
	public int mHeroLifeNum;

	/// <summary>
	/// Loaded in Start, after which the saved copies of these flags and the timers below are
	/// zeroed, but these fields keep the loaded values for this session.
	/// </summary>
	public int mainHealBoolNum;
	public int mainPowerBoolNum;
	public int mainRareBoolNum;

	public float mainHealTimeNum;
	public float mainPowerTimeNum;
	public float mainRareTimeNum;

	public int mainHealExp;
	public int mainPowerExp;
	public int mainRareExp;


	//최종 업적
	public int mBlacksuitNum;
	public int mDarkKnightNum;
	public int MaintutoNum;




	//언어 선택
	public int mLanguage;
	public UILabel[] mLangLabel;

	public int[] MainLockNum;
	public int[] MainEventLifeNum;

	public int leaderTime;
	public int reviewNum;

	public int hardModeOpened;
	public GameObject hardModeLock;

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		// Caps rendering at 60 frames per second for the app; this is set on every Awake,
		// including those of instances that do not become the shared one.
		Application.targetFrameRate = 60;
	}
	// Use this for initialization

	void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run reads 0 here and later
		// opens the language panel.
		firstTransObj = PlayerPrefs.GetInt("firstTransObj");
		// Each loop reads as many keys as its array has elements, so a save made with a longer
		// array has its extra entries ignored here.
		for (int i = 0; i < monlife.Length; i++)//각맵 몬스터 리젠
		{
			monlife[i] = PlayerPrefsElite.GetInt("monlife[" + i + "]");
		}
		for (int i = 0; i < itemlife.Length; i++)//각 맵 아이템 리젠
		{
			itemlife[i] = PlayerPrefsElite.GetInt("itemlife[" + i + "]");
		}
		for (int i = 0; i < locklife.Length; i++)//각 맵 열쇠 리전
		{
			locklife[i] = PlayerPrefsElite.GetInt("locklife[" + i + "]");
		}
		for (int i = 0; i < finalBooklife.Length; i++)//각 층 유물 리젠
		{
			finalBooklife[i] = PlayerPrefsElite.GetInt("finalBooklife[" + i + "]");
		}

		for (int i = 0; i < MainEventLifeNum.Length; i++)//각 맵 이벤트 리젠
		{
			MainEventLifeNum[i] = PlayerPrefsElite.GetInt("MainEventLifeNum[" + i + "]");
		}
		//맵 네임
		MapNumLoding = PlayerPrefs.GetString("MapNumLoding");
		mBlacksuitNum = PlayerPrefs.GetInt("mBlacksuitNum");
		mDarkKnightNum = PlayerPrefs.GetInt("mDarkKnightNum");
		MaintutoNum = PlayerPrefs.GetInt("MaintutoNum");
		heroSaveTempNum = PlayerPrefs.GetInt("heroSaveTempNum");
		heroSaveMapPostion = PlayerPrefs.GetInt("heroSaveMapPostion");
		gameModeNum = PlayerPrefs.GetInt("gameModeNum");
		gameStart = PlayerPrefs.GetInt("gameStart");
		battleSaveReset = PlayerPrefs.GetInt("battleSaveReset");
		saveFile = PlayerPrefs.GetInt("saveFile");
		tempCoin = PlayerPrefs.GetInt("tempCoin");
		leaderTime = PlayerPrefs.GetInt("leaderTime");
		hardModeOpened = PlayerPrefs.GetInt("hardModeOpened");
		//스킬북 종류//스킬
		mainHealPotionNum = PlayerPrefs.GetInt("mainHealPotionNum");
		mainPowerPotionNum = PlayerPrefs.GetInt("mainPowerPotionNum");
		mainRareGetPotionNum = PlayerPrefs.GetInt("mainRareGetPotionNum");

		mHPNLv = PlayerPrefs.GetInt("mHPNLv");
		mPPNLv = PlayerPrefs.GetInt("mPPNLv");
		mRGPNLv = PlayerPrefs.GetInt("mRGPNLv");

		mAdRemover = PlayerPrefs.GetInt("mAdRemover");
		mSaveProtect = PlayerPrefs.GetInt("mSaveProtect");
		mHeroLifeNum = PlayerPrefs.GetInt("mHeroLifeNum");

		mainHealBoolNum = PlayerPrefs.GetInt("mainHealBoolNum");
		mainPowerBoolNum = PlayerPrefs.GetInt("mainPowerBoolNum");
		mainRareBoolNum = PlayerPrefs.GetInt("mainRareBoolNum");

		mainHealTimeNum = PlayerPrefs.GetFloat("mainHealTimeNum");
		mainPowerTimeNum = PlayerPrefs.GetFloat("mainPowerTimeNum");
		mainRareTimeNum = PlayerPrefs.GetFloat("mainRareTimeNum");

		mainHealExp = PlayerPrefs.GetInt("mainHealExp");
		mainPowerExp = PlayerPrefs.GetInt("mainPowerExp");
		mainRareExp = PlayerPrefs.GetInt("mainRareExp");

		// Only 0 and 1 are handled; any other stored value leaves the lock object as it was placed
		// in the scene.
		if (hardModeOpened == 0)
		{
			hardModeLock.SetActive(true);
		}
		else if (hardModeOpened == 1)
		{
			hardModeLock.SetActive(false);
		}

		// An unset value of 0 is raised to 1 and saved, so from here on both flags are nonzero for
		// this session and later runs.
		if (mSaveProtect == 0)
		{
			mSaveProtect = 1;
			PlayerPrefs.SetInt("mSaveProtect", mSaveProtect);
		}
		if (mAdRemover == 0)
		{
			mAdRemover = 1;
			PlayerPrefs.SetInt("mAdRemover", mAdRemover);
		}



		mLanguage = PlayerPrefs.GetInt("mLanguage");

		MainLockNum[0] = PlayerPrefs.GetInt("MainLockNum[0]");
		MainLockNum[1] = PlayerPrefs.GetInt("MainLockNum[1]");
		MainLockNum[2] = PlayerPrefs.GetInt("MainLockNum[2]");
		MainLockNum[3] = PlayerPrefs.GetInt("MainLockNum[3]");
		reviewNum = PlayerPrefs.GetInt("reviewNum");

		MainSpeedX = PlayerPrefs.GetInt("MainSpeedX");


		// Potion timers and active flags are cleared in storage on each visit to the title, so
		// timed effects do not carry into the next session, although the fields above still hold
		// the old values.
		PlayerPrefs.SetFloat("mainHealTimeNum", 0);
		PlayerPrefs.SetFloat("mainPowerTimeNum", 0);
		PlayerPrefs.SetFloat("mainRareTimeNum", 0);

		PlayerPrefs.SetInt("mainHealBoolNum", 0);
		PlayerPrefs.SetInt("mainPowerBoolNum", 0);
		PlayerPrefs.SetInt("mainRareBoolNum", 0);


		MainHeroLv = PlayerPrefs.GetInt("MainHeroLv");
		MainHeroHp = PlayerPrefs.GetInt("MainHeroHp");
		MainHeroExp = PlayerPrefs.GetInt("MainHeroExp");
		MainHeroAtk = PlayerPrefs.GetInt("MainHeroAtk");
		MainHeroDfn = PlayerPrefs.GetInt("MainHeroDfn");
		MainGold = PlayerPrefs.GetInt("MainGold");
		MainNormalKey = PlayerPrefs.GetInt("MainNormalKey");
		MainRareKey = PlayerPrefs.GetInt("MainRareKey");
		MainUniqeKey = PlayerPrefs.GetInt("MainUniqeKey");
		MainEventKey = PlayerPrefs.GetInt("MainEventKey");
		MainFullHp = PlayerPrefs.GetInt("MainFullHp");
		MainFullExp = PlayerPrefs.GetInt("MainFullExp");


		// Hidden first; the branches below switch it back on when loading must be blocked.
		loadBlock.SetActive(false);

		//무기나 아이템
		MainWeaponATK = PlayerPrefs.GetInt("MainWeaponATK");
		MainWeaponDEF = PlayerPrefs.GetInt("MainWeaponDEF");
		MainArmorATK = PlayerPrefs.GetInt("MainArmorATK");
		MainArmorDEF = PlayerPrefs.GetInt("MainArmorDEF");
		MainRingATK = PlayerPrefs.GetInt("MainRingATK");
		MainRingDEF = PlayerPrefs.GetInt("MainRingDEF");
		MainStatPoint = PlayerPrefs.GetInt("MainStatPoint");
		//유물위치//유물위치
		MainWeaponNum = PlayerPrefs.GetInt("MainWeaponNum");
		MainArmorNum = PlayerPrefs.GetInt("MainArmorNum");
		MainRingNum = PlayerPrefs.GetInt("MainRingNum");
		MainFinalBookNum = PlayerPrefs.GetInt("MainFinalBookNum");
		//히어로 스킬
		MainFinalskillOn = PlayerPrefs.GetInt("MainFinalskillOn");
		MainVolSKillOn = PlayerPrefs.GetInt("MainVolSKillOn");
		MainBSkillOn = PlayerPrefs.GetInt("MainBSkillOn");

		MainLockNum[0] = PlayerPrefs.GetInt("MainLockNum[0]");
		MainLockNum[1] = PlayerPrefs.GetInt("MainLockNum[1]");
		MainLockNum[2] = PlayerPrefs.GetInt("MainLockNum[2]");
		MainLockNum[3] = PlayerPrefs.GetInt("MainLockNum[3]");

		MainUserAtk = PlayerPrefs.GetInt("MainUserAtk");
		MainUserDef = PlayerPrefs.GetInt("MainUserDef");

		if (mSaveProtect == 0)
		{
			if (battleSaveReset == 0)
			{//0으로 하기/뉴게임
				if (saveFile == 0)
				{
					loadBlock.SetActive(true);//기존로딩 막기
											  //세이브파일 없으면 기존로딩 블록//
				}
				else if (saveFile == 1)//
				{
					loadBlock.SetActive(false);//세이브파일 있으면 기존로딩 풀기//
				}
			}
			else if (battleSaveReset == 1)//1이면 불러오기//
			{
				loadBlock.SetActive(true);//기존로딩막기
			}
		}
		else if (mSaveProtect == 1)
		{
			// Load is open only when there is no pending battle reset and a save file exists
			// (saveFile 1 here); with no save file the existing-load button stays blocked.
			if (battleSaveReset == 0)
			{//0으로 하기/뉴게임
				if (saveFile == 0)
				{
					loadBlock.SetActive(true);//기존로딩 막기
											  //세이브파일 없으면 기존로딩 블록//
				}
				else if (saveFile == 1)//
				{
					loadBlock.SetActive(false);//세이브파일 있으면 기존로딩 풀기//
				}
			}
			else if (battleSaveReset == 1)//1이면 불러오기//
			{
				// After a battle reset, a save still allows loading, but the hero comes back with
				// a tenth of full HP.
				if (saveFile == 0)
				{
					loadBlock.SetActive(true);//기존로딩 막기
											  //세이브파일 없으면 기존로딩 블록//
				}
				else if (saveFile >= 1)//
				{
					loadBlock.SetActive(false);//세이브파일 있으면 기존로딩 풀기//

					// Rounded tenth of full HP, stored and kept in the field; for example, a full
					// HP of 237 gives 23.7, which rounds to 24, and 230 gives 23.
					int revivedHp = (int)Mathf.Round( (MainFullHp * 0.1f));
					PlayerPrefs.SetInt("MainHeroHp", revivedHp);
					MainHeroHp = revivedHp;
				}
			}
		}
		// A level of 0 means the potion levels were never stored, so all three start at level 1
		// together.
		if (mHPNLv == 0)
		{
			mHPNLv = 1;
			mPPNLv = 1;
			mRGPNLv = 1;
			PlayerPrefs.SetInt("mHPNLv", mHPNLv);
			PlayerPrefs.SetInt("mPPNLv", mPPNLv);
			PlayerPrefs.SetInt("mRGPNLv", mRGPNLv);
		}
		// First run only: the flag is saved as 1 before the panel opens, so the language panel
		// appears once even if the player quits early.
		if (firstTransObj == 0)
		{
			firstTransObj = 1;
			PlayerPrefs.SetInt("firstTransObj", firstTransObj);

			translateObj.SetActive(true);

			// Uses mLanguage read earlier in Start; with no stored choice it is 0, so the Korean
			// texts show.
			ShowTranslate();

			mHPNLv = 1;
			mPPNLv = 1;
			mRGPNLv = 1;
			PlayerPrefs.SetInt("mHPNLv", mHPNLv);
			PlayerPrefs.SetInt("mPPNLv", mPPNLv);
			PlayerPrefs.SetInt("mRGPNLv", mRGPNLv);
		}

	}

	/// <summary>
	/// With no pending battle reset, an existing save (saveFile 1 or more) shows the continue
	/// notice instead of starting over; after a battle reset the new-start panel opens at once.
	/// </summary>
	public void NewGameChoice()
	{
		if (battleSaveReset == 0)
		{//0으로 하기/뉴게임
			if (saveFile == 0)
			{//세이브파일 없으면 새로게임 오픈
				newStart.SetActive(true);
			}
			else if (saveFile>=1)//
			{
				noticeGame.SetActive(true);//세이브파일 있으면 이어하기 계속 알림
			}
		}
		else if (battleSaveReset == 1)//1이면 불러오기//
		{
			newStart.SetActive(true);//새로하기
		}
	}
	//게임 다시시작시 초기화 해야 하는 것들

	public void NewGameNotice()
	{
		if (battleSaveReset == 0)
		{//0으로 하기/뉴게임
			newStart.SetActive(true);
		}
	}

	/// <summary>
	/// Writes the loaded map, map position and load state back before loading; heroSaveTempNum is
	/// stored as 0 here, while a new game stores 1.
	/// </summary>
	public void GameLoadBtn()
	{
		PlayerPrefs.SetString("MapNumLoding", MapNumLoding);
		battleSaveReset = 0;
		PlayerPrefs.SetInt("battleSaveReset", battleSaveReset);
		PlayerPrefs.SetInt("heroSaveMapPostion", heroSaveMapPostion);
		PlayerPrefs.SetInt("heroSaveTempNum", 0);
	}

	/// <summary>
	/// Starts a normal game (mode 1) by clearing the four lock values, pointing the map at "Gate"
	/// and zeroing save, floor, time and position. It also deletes every per-map regeneration key,
	/// so the next read of those arrays finds no stored entry. Hero stats and gold are not touched
	/// here.
	/// </summary>
	public void GameModeNormal()
	{
		MainLockNum[0] = 0;
		PlayerPrefs.SetInt("MainLockNum[0]",0);
		MainLockNum[1] = 0;
		PlayerPrefs.SetInt("MainLockNum[1]", 0);
		MainLockNum[2] = 0;
		PlayerPrefs.SetInt("MainLockNum[2]", 0);
		MainLockNum[3] = 0;
		PlayerPrefs.SetInt("MainLockNum[3]", 0);
		MaintutoNum = 1;
		PlayerPrefs.SetInt("MaintutoNum", 1);

		gameModeNum = 1;
		PlayerPrefs.SetInt("gameModeNum", 1);
		gameStart = 0;
		PlayerPrefs.SetInt("gameStart", gameStart);//뉴게임//치팅준비//몹 리젠

		MapNumLoding = "Gate";
		PlayerPrefs.SetString("MapNumLoding", MapNumLoding);

		battleSaveReset = 0;
		PlayerPrefs.SetInt("battleSaveReset", battleSaveReset);
		//처음회귀초기화//
		PlayerPrefs.SetInt("saveFile", 0);
		PlayerPrefs.SetInt("stageFloor", 0);
		saveFile = 0;
		PlayerPrefs.SetInt("saveFile", 0);
		PlayerPrefs.SetFloat("time", 0);

		heroSaveMapPostion = 0;
		PlayerPrefs.SetInt("heroSaveMapPostion", heroSaveMapPostion);
		PlayerPrefs.SetInt("heroSaveTempNum", 1);

		// The delete loops use the current array lengths, so stored keys past those lengths
		// remain.
		for (int i = 0; i < instance.monlife.Length; i++)//각맵 몬스터 리젠
		{
			PlayerPrefsElite.DeleteKey("monlife[" + i + "]");
		}
		for (int i = 0; i < instance.itemlife.Length; i++)//각 맵 아이템 리젠
		{
			PlayerPrefsElite.DeleteKey("itemlife[" + i + "]");
		}
		for (int i = 0; i < instance.locklife.Length; i++)//각 맵 열쇠 리전
		{
			PlayerPrefsElite.DeleteKey("locklife[" + i + "]");
		}
		for (int i = 0; i < finalBooklife.Length; i++)//각 층 유물 리젠
		{
			PlayerPrefsElite.DeleteKey("finalBooklife[" + i + "]");
		}

		for (int i = 0; i < MainEventLifeNum.Length; i++)//각 맵 이벤트 리젠
		{
			PlayerPrefsElite.DeleteKey("MainEventLifeNum[" + i + "]");
		}

		PlayerPrefs.SetInt("reviewNum", 0);
	}
	/// <summary>
	/// Same reset sequence as GameModeNormal except that gameModeNum is 2; the two methods have to
	/// stay in step when either one changes.
	/// </summary>
	public void GameModeHard()
	{
		MainLockNum[0] = 0;
		PlayerPrefs.SetInt("MainLockNum[0]", 0);
		MainLockNum[1] = 0;
		PlayerPrefs.SetInt("MainLockNum[1]", 0);
		MainLockNum[2] = 0;
		PlayerPrefs.SetInt("MainLockNum[2]", 0);
		MainLockNum[3] = 0;
		PlayerPrefs.SetInt("MainLockNum[3]", 0);
		MaintutoNum = 1;
		PlayerPrefs.SetInt("MaintutoNum", 1);
		gameModeNum = 2;
		PlayerPrefs.SetInt("gameModeNum", 2);
		gameStart = 0;
		PlayerPrefs.SetInt("gameStart", gameStart);//뉴게임//치팅준비//몹 리젠

		MapNumLoding = "Gate";
		PlayerPrefs.SetString("MapNumLoding", MapNumLoding);

		battleSaveReset = 0;
		PlayerPrefs.SetInt("battleSaveReset", battleSaveReset);
		//처음회귀초기화//
		PlayerPrefs.SetInt("saveFile", 0);
		PlayerPrefs.SetInt("stageFloor", 0);
		saveFile = 0;
		PlayerPrefs.SetInt("saveFile", 0);
		PlayerPrefs.SetFloat("time", 0);

		heroSaveMapPostion = 0;
		PlayerPrefs.SetInt("heroSaveMapPostion", heroSaveMapPostion);
		PlayerPrefs.SetInt("heroSaveTempNum", 1);

		for (int i = 0; i < instance.monlife.Length; i++)//각맵 몬스터 리젠
		{
			PlayerPrefsElite.DeleteKey("monlife[" + i + "]");
		}
		for (int i = 0; i < instance.itemlife.Length; i++)//각 맵 아이템 리젠
		{
			PlayerPrefsElite.DeleteKey("itemlife[" + i + "]");
		}
		for (int i = 0; i < instance.locklife.Length; i++)//각 맵 열쇠 리전
		{
			PlayerPrefsElite.DeleteKey("locklife[" + i + "]");
		}
		for (int i = 0; i < finalBooklife.Length; i++)//각 층 유물 리젠
		{
			PlayerPrefsElite.DeleteKey("finalBooklife[" + i + "]");
		}

		for (int i = 0; i < MainEventLifeNum.Length; i++)//각 맵 이벤트 리젠
		{
			PlayerPrefsElite.DeleteKey("MainEventLifeNum[" + i + "]");
		}

		PlayerPrefs.SetInt("reviewNum", 0);
	}

	public void GameQuit()
	{
		Application.Quit();
	}

	/// <summary>
	/// Called when a panel opens; Update reads the counter to decide what Escape closes, so each
	/// call needs a matching BtnMinus or Escape step.
	/// </summary>
	public void BtnPlus()
	{
		BackBtn.instance.btnBack += 1;
	}
	public void BtnMinus()
	{
		BackBtn.instance.btnBack -= 1;
	}
	/// <summary>
	/// stageFloor is read here from PlayerPrefs because Start does not load it; the other values
	/// come from the fields filled in Start.
	/// </summary>
	public void ShowLoadInfo()
	{

		stageFloor = PlayerPrefs.GetInt("stageFloor");
		floorNameLabel.text = "" + stageFloor;

		lvLabel.text = "" + MainHeroLv;
		hpLabel.text = "" + MainHeroHp + " / " + MainFullHp;
		expLabel.text = "" + MainHeroExp + " / " + MainFullExp;



		// The cast to float makes this a fractional division: 30 HP of 120 fills a quarter of the
		// bar (0.25), where integer division would give 0.
		float tempHpbarNum = (float)MainHeroHp / MainFullHp;
		float tempExpbarNum = (float)MainHeroExp / MainFullExp;
		TestNumber = tempHpbarNum;
		heroHpbar.fillAmount = tempHpbarNum;
		heroExpbar.fillAmount = tempExpbarNum;
	}
	/// <summary>
	/// Each language setter stores its index (Korean 0 through German 8) and writes labels 0 to 6,
	/// so mLangLabel needs at least seven elements. These texts must match the branch of
	/// ShowTranslate with the same index.
	/// </summary>
	public void SetKorean()
	{
		mLanguage = 0;
		PlayerPrefs.SetInt("mLanguage", 0);
		mLangLabel[0].text = "언어선택";
		mLangLabel[1].text = "개발자의 언어입니다!\n재미있게 즐겨주세요!";
		mLangLabel[2].text = "확인";

		mLangLabel[3].text = "새로운 시작";
		mLangLabel[4].text = "불러오기";
		mLangLabel[5].text = "PVP 랭킹전(예정)";
		mLangLabel[6].text = "불러오기";
	}
	public void SetEnglish()
	{
		mLanguage = 1;
		PlayerPrefs.SetInt("mLanguage", 1);
		mLangLabel[0].text = "Select language";
		mLangLabel[1].text = "This is the developer's language!\nI hope you enjoy the game! ";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "NEW START";
		mLangLabel[4].text = "LOAD";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "LOAD";
	}
	public void SetJapaness()
	{
		mLanguage = 2;
		PlayerPrefs.SetInt("mLanguage", 2);
		mLangLabel[0].text = "言語選択";
		mLangLabel[1].text = "すでに翻訳済みです！ ぜひゲームをお楽しみください！";
		mLangLabel[2].text = "確認";

		mLangLabel[3].text = "はじめから";
		mLangLabel[4].text = "続きから";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "続きから";
	}
	public void SetChiness()
	{
		mLanguage = 3;
		PlayerPrefs.SetInt("mLanguage", 3);
		mLangLabel[0].text = "选择语言";
		mLangLabel[1].text = "开发者的语言！请玩的开心！";
		mLangLabel[2].text = "确认";

		mLangLabel[3].text = "开始游戏";
		mLangLabel[4].text = "读取进度";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "读取进度";
	}

	public void SetPortugal()
	{
		mLanguage = 4;
		PlayerPrefs.SetInt("mLanguage", 4);
		mLangLabel[0].text = "Selecione o idioma";
		mLangLabel[1].text = "Este jogo foi traduzido por um Tradutor Profissional! Espero que você goste do jogo!";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "Novo começo";
		mLangLabel[4].text = "Carregar";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "Carregar";
	}

	public void SetItalia()
	{
		mLanguage = 5;
		PlayerPrefs.SetInt("mLanguage", 5);
		mLangLabel[0].text = "Seleziona la lingua";
		mLangLabel[1].text = "Questo gioco è tradotto 80% by Mara Ventola";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "Nuova partita";
		mLangLabel[4].text = "Carica";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "Carica";
	}
	public void SetRussia()
	{
		mLanguage = 6;
		PlayerPrefs.SetInt("mLanguage", 6);
		mLangLabel[0].text = "Select language";
		mLangLabel[1].text = "Translated only Important Part\nI hope you enjoy the game!";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "NEW START";
		mLangLabel[4].text = "LOAD";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "LOAD";
	}
	public void SetSpain()
	{
		mLanguage = 7;
		PlayerPrefs.SetInt("mLanguage", 7);
		mLangLabel[0].text = "Select language";
		mLangLabel[1].text = "Translated only Important Part\nI hope you enjoy the game!";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "NEW START";
		mLangLabel[4].text = "LOAD";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "LOAD";
	}
	/// <summary>
	/// Index 8 has no branch of its own in ShowTranslate; it falls into the branch for 7 and above,
	/// which uses these same English texts.
	/// </summary>
	public void SetDoich()
	{
		mLanguage = 8;
		PlayerPrefs.SetInt("mLanguage", 8);
		mLangLabel[0].text = "Select language";
		mLangLabel[1].text = "Translated only Important Part\nI hope you enjoy the game!";
		mLangLabel[2].text = "Ok";

		mLangLabel[3].text = "NEW START";
		mLangLabel[4].text = "LOAD";
		mLangLabel[5].text = "PVP RANKING(X)";
		mLangLabel[6].text = "LOAD";
	}


	/// <summary>
	/// Reapplies the saved language to the labels without changing mLanguage; a negative value
	/// matches no branch and leaves the labels as they are.
	/// </summary>
	public void ShowTranslate()
	{
		if (mLanguage == 0)
		{
			mLangLabel[0].text = "언어선택";
			mLangLabel[1].text = "개발자의 언어입니다!\n재미있게 즐겨주세요!";
			mLangLabel[2].text = "확인";

			mLangLabel[3].text = "새로운 시작";
			mLangLabel[4].text = "불러오기";
			mLangLabel[5].text = "PVP 랭킹전(예정)";
			mLangLabel[6].text = "불러오기";
		}
		else if (mLanguage == 1)
		{
			mLangLabel[0].text = "Select language";
			mLangLabel[1].text = "This is the developer's language!\nI hope you enjoy the game! ";
			mLangLabel[2].text = "Ok";

			mLangLabel[3].text = "NEW START";
			mLangLabel[4].text = "LOAD";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "LOAD";
		}
		else if (mLanguage == 2)
		{
			mLangLabel[0].text = "言語選択";
			mLangLabel[1].text = "すでに翻訳済みです！ ぜひゲームをお楽しみください！";
			mLangLabel[2].text = "確認";

			mLangLabel[3].text = "はじめから";
			mLangLabel[4].text = "続きから";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "続きから";
		}
		else if (mLanguage == 3)
		{
			mLangLabel[0].text = "选择语言";
			mLangLabel[1].text = "开发者的语言！请玩的开心！";
			mLangLabel[2].text = "确认";

			mLangLabel[3].text = "开始游戏";
			mLangLabel[4].text = "读取进度";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "读取进度";
		}
		else if (mLanguage == 4)
		{
			mLangLabel[0].text = "Selecione o idioma";
			mLangLabel[1].text = "Este jogo foi traduzido por um Tradutor Profissional! Espero que você goste do jogo!";
			mLangLabel[2].text = "Ok";

			mLangLabel[3].text = "Novo começo";
			mLangLabel[4].text = "Carregar";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "Carregar";
		}
		else if (mLanguage == 5)
		{
			mLangLabel[0].text = "Seleziona la lingua";
			mLangLabel[1].text = "Questo gioco è tradotto 80% by Mara Ventola";
			mLangLabel[2].text = "Ok";

			mLangLabel[3].text = "Nuova partita";
			mLangLabel[4].text = "Carica";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "Carica";
		}
		else if (mLanguage == 6)
		{
			mLangLabel[0].text = "Select language";
			mLangLabel[1].text = "Translated only Important Part\nI hope you enjoy the game!";
			mLangLabel[2].text = "Ok";

			mLangLabel[3].text = "NEW START";
			mLangLabel[4].text = "LOAD";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "LOAD";
		}
		else if (mLanguage >= 7) 
		{
			mLangLabel[0].text = "Select language";
			mLangLabel[1].text = "Translated only Important Part\nI hope you enjoy the game!";
			mLangLabel[2].text = "Ok";

			mLangLabel[3].text = "NEW START";
			mLangLabel[4].text = "LOAD";
			mLangLabel[5].text = "PVP RANKING(X)";
			mLangLabel[6].text = "LOAD";
		}

	}

	/// <summary>
	/// Opens the external review page through Application.OpenURL; the game itself saves nothing
	/// here.
	/// </summary>
	public void GoogleReviewLink()
	{
		Application.OpenURL("https://review.example/view");
	}

	/// <summary>
	/// Escape steps back through the counter: at 0 or below it opens the exit dialog and sets 1; at
	/// 1 it closes the main panels and returns to 0; at 2 it hides the two nested panels and drops
	/// to 1. Any value above 2 is ignored.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (BackBtn.instance.btnBack <= 0)
			{
				BackBtn.instance.btnBack = 1;
				gameExit.SetActive(true);
			}
			else if (BackBtn.instance.btnBack == 1)
			{
				BackBtn.instance.btnBack = 0;
				newStart.SetActive(false);
				loadGame.SetActive(false);
				noticeGame.SetActive(false);
				gameExit.SetActive(false);
				TransUI.SetActive(false);
			}
			else if (BackBtn.instance.btnBack == 2)
			{
				BackBtn.instance.btnBack--;
				back3Btn[0].SetActive(false);
				back3Btn[1].SetActive(false);
			}
		}
	}
}
