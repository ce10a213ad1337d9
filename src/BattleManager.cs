/*
 * Prepares the scene for one battle against a map enemy and drives the tutorial steps of the Cham
 * cham cham minigame. BattleStart reads the enemy fields (EnemyNum, EnemyListNum, EnemyHp,
 * EnemyFullHp, EnemyLv, EnemyAtk, EnemyDfn), which must be filled before it runs. It resets the
 * per-battle buffs, flags, gauges and final-skill visuals, swaps the normal UI for the battle UI
 * and music, and then defers MonLifeBattle and MonLifeP to hide map and battle sprites and refresh
 * the hero totals. State is shared through the static singletons GameManager, MainScene,
 * SoundManager, EventFloorManager, MonsterLifeManager and Dialog, plus this class's own instance,
 * which is set in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vectrosity;

public partial class BattleManager : MonoBehaviour
{
	/// <summary>
	/// Filled in Awake by the first BattleManager to wake; a later copy leaves it pointing at the
	/// first one.
	/// </summary>
	public static BattleManager instance = null;

	public int Test;

	public GameObject RabitBackOff;

	public UILabel heroDialog;
	public int heroDialogNum;

	public GameObject[] heroskillSelect;

	public GameObject SkillWindow;

	public GameObject[] skillBlockBtn;
	public GameObject[] skillLVBlockBtn;

	public int battleTimeControl;

	public GameObject resultObject;
	public UILabel rLv;
	public UILabel rGold;
	public UILabel rExp;
	public UILabel rRareCoin;
	public UILabel rHpLabel;
	public UILabel rExpLabel;
	public UISprite rheroHpBar;
	public UISprite rheroExpBar;

	public GameObject lvupObject;
	public GameObject lvupObject2;
	public UILabel resultLabel;
	public UILabel resultOk;
	public GameObject[] speed2x;


	public GameObject battleBlack;


	public GameObject rspBtn;

	public GameObject gameOver;
	public UILabel goLabel1;
	public UILabel goLabel2;
	public UILabel goLabel3;
	public UILabel goLabel4;
	public UILabel goLabel5;
	public UILabel goLabel6;
	public UILabel countNum;
	/// <summary>
	/// BattleStart sets this to 5 and GameOverSet to 0 at the start of every battle.
	/// </summary>
	public int GameOverCount;
	public int GameOverSet;

	public GameObject[] DialogBattle;
	public int DialogBattleNum;

	public UISprite RSPTimeBar;
	public float RSPTime_Delay = 10f;
	public float RSPTime;
	public UISprite CCCTimeBar;
	/// <summary>
	/// TutoCham writes 5 and 30 back into CCCTime_Delay and CCCTimeFail_Delay on both of its
	/// branches, so inspector values for these two are replaced once the tutorial minigame opens.
	/// </summary>
	public float CCCTime_Delay = 5f;
	public float CCCTime;
	public float CCCTimeFail_Delay = 30f;
	public float CCCTimeFail;
	public UISprite FNSTimeBar;
	public float FNSTime_Delay = 5f;
	public float FNSTime;
	public float FNSTime_Delay2 = 5f;
	public float FNSTime2;
	/// <summary>
	/// BattleStart sets RSPOn to 1 and CCCOn, FNSOn and FNSOn2 to 0. TutoCham then sets CCCOn to 1
	/// for ChamNum 0 and to 0 for ChamNum 1.
	/// </summary>
	public int FNSOn2;
	public int FNSOn;
	public int CCCOn;
	public int RSPOn;
	public int HeroRSPNum;
	public int EnemyRSPNum;


	public GameObject BattleFade;

	/// <summary>
	/// EnemyNum indexes inGameMonLife, its PlayerPrefs key and the EnemyBackCham arrays, while
	/// EnemyListNum indexes EnemyNumB, so the two may differ.
	/// </summary>
	public int EnemyNum;
	public int EnemyLv;
	/// <summary>
	/// The bar fill is EnemyHp divided by EnemyFullHp as floats. An EnemyFullHp of 0 gives
	/// Infinity, or NaN when EnemyHp is also 0.
	/// </summary>
	public int EnemyHp;
	public int EnemyFullHp;
	public int EnemyAtk;
	public int EnemyDfn;
	public int EnemyType;
	public int EnemyMoney;
	public int EnemyLife;
	public int EnemyExp;
	public int EnemyListNum;

	public GameObject Rsp;
	public GameObject BattleR;
	public GameObject[] Chamx3;
	public GameObject[] ChambackTrue;

	public GameObject[] EnemyNumB;
	public GameObject HeroAttackMotion;
	public GameObject BattleBtnl;
	public GameObject BattleBegin;
	public int bonusDam;

	public UISprite bHeroHpBar;
	public UILabel bHeroLvLabel;
	public UILabel bHeroHpLabel;
	public UILabel bHeroAtkLabel;
	public UILabel bHeroDfnLabel;
	public UISprite bMHpBar;
	public UILabel bMLvLabel;
	public UILabel bMHpLabel;
	public UILabel bMAtkLabel;
	public UILabel bMDfnLabel;

	public UILabel enemyDamNum;
	public UILabel enemyDamNum1;
	public UILabel enemyDamNum2;
	public UILabel enemyDamNum3;
	public UILabel enemyDamNum4;
	public UILabel enemyDamNum5;
	public UILabel enemyDamNum6;
	public UILabel enemyDamNum7;
	public UILabel enemyDamNum8;
	public UILabel enemyDamNum9;
	public UILabel heroDamNum;
	public UILabel heroDamNum2;
	public UILabel enemyHealNum;
	public UILabel enemyHealNum2;
	public UILabel enemyAtkNum;
	public UILabel heroHealNum;
	public UILabel heroAtkNum;
	public UILabel heroFinalHealNum;
	public UILabel heroHealPotionNum;

	public GameObject enemyDam;
	public GameObject enemyDam1;
	public GameObject enemyDam2;
	public GameObject enemyDam3;
	public GameObject enemyDam4;
	public GameObject enemyDam5;
	public GameObject enemyDam6;
	public GameObject enemyDam7;
	public GameObject enemyDam8;
	public GameObject enemyDam9;
	public GameObject heroDam;
	public GameObject heroDam2;
	public GameObject enemyHealDam;
	public GameObject enemyHealDam2;
	public GameObject heroHealDam;
	public GameObject heroAtkDam;
	public GameObject enemyAtkDam;
	public GameObject heroFinalHealDam;
	public GameObject heroHealPotionDam;

	public GameObject HeroBackCham;
	public GameObject[] HeroBackChamFirst;
	public GameObject EnemyBackCham;
	public GameObject[] EnemyBackChamF;
	public GameObject[] EnemyBackChamR;
	public GameObject[] EnemyBackChamL;


	public GameObject MissLabel;
	public GameObject CriticalLabel;

	/// <summary>
	/// In TutoCham, 0 selects the enemy-side round and 1 the hero-side round. Any other value runs
	/// only the shared setup.
	/// </summary>
	public int ChamNum;

	///Rabit
	public GameObject ChamHand;
	public GameObject[] ChamHeroHandOther;
	public GameObject[] ChamHeroHandJan;

	public GameObject[] ChamMonsterHandOther;
	public GameObject[] ChamMonsterHandJan;
	public GameObject[] ChamLabelKorea;
	public GameObject[] ChamLabelJapan;
	public GameObject[] ChamLabelInter;
	public GameObject ChamChoiceBtn;

	///Skill
	public GameObject[] AtkTypeObj;
	/// <summary>
	/// BattleStart resets both to 0 and shows only AtkTypeObj[0].
	/// </summary>
	public int AttackType;
	public int E_AttackType;
	public GameObject[] SkillIcon;

	public UILabel defLabel;
	public UILabel atkLabel;
	public UILabel E_defLabel;
	public UILabel E_atkLabel;
	public UILabel E_QuestionLabel;
	public UILabel E_QuestionLabel2;
	public UILabel E_QuestionLabel3;
	public UILabel E_QuestionLabel4;

	/// <summary>
	/// These are per-battle buffs. BattleStart zeroes them together with the four counters below.
	/// </summary>
	public float heroATKInB;
	public float heroDEFInB;
	public float EnemyATKInB;
	public float EnemyDEFInB;
	public int H_defCountNum;
	public int H_atkCountNum;
	public int E_defCountNum;
	public int E_atkCountNum;

	public GameObject PowerUpObj;

	//FinalSkill
	public GameObject[] runeRand;
	public GameObject[] finalAttackObj;
	public GameObject[] volcanoObj;
	public GameObject[] healObj;
	public GameObject finalSkill;
	/// <summary>
	/// Each bar's fill is gauge divided by full. BattleStart sets both gauges to 0, so each bar
	/// starts at 0 / 10 = 0.
	/// </summary>
	public float f_skillGage;
	public float f_Full_skillGage = 10f;
	public UISprite f_skillBar;
	public float f_MskillGage;
	public float f_Full_MskillGage = 10f;
	public UISprite f_MskillBar;
	public GameObject skillBlock;
	public GameObject[] FinalEffect2;
	/// <summary>
	/// Values 0 to 3 pick which final-skill objects BattleStart shows. It comes from finalBookNum
	/// outside the tutorial and is forced to 0 during it.
	/// </summary>
	public int finalSkillTypeNum;
	public int MonsterFinalAttackType;
	public GameObject[] AttackTypeIcones;

	public int finalSkillSumNum1;
	public int finalSkillSumNum2;
	public int finalSkillSumNum3;

	public GameObject FinalBlockItem;
	/// <summary>
	/// BattleStart clears all four of these to 0 for every new battle.
	/// </summary>
	public int MonsterAtkCancel;
	public int MonsterReflect;
	public int MonsterFinalCancel;
	public int MonsterBloodAbsorb;

	public GameObject FinalBlockItem2;
	public GameObject MonsterFinalEffect;

	public GameObject gameOverBlack;
	public UILabel ChamTextinfor;
	/// <summary>
	/// TutoCham sets this to 1 when it opens the enemy-side round.
	/// </summary>
	public int MonFaceRand;

	public GameObject[] tutoObj;
	public GameObject tutorialUI;
	public GameObject[] tutoLabel;
	public int tutoChoiceNum;
	public GameObject FiaryAni;
	public int FirstRSPNum;

	/// <summary>
	/// Each array needs at least 51 entries, because BattleStart loops over indices 0 to 50 for the
	/// current rank.
	/// </summary>
	public GameObject[] battleAvata1;
	public GameObject[] battleAvata2;
	public GameObject[] battleAvata3;
	public int battleOverNum;


	void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}

	void Start()
	{

	}
		

	/// <summary>
	/// Call this after the enemy fields are set. The order matters: the tutorial HP override runs
	/// before the HP labels and bars are drawn, and the final-skill type is fixed before its
	/// objects are toggled.
	/// </summary>
	public void BattleStart()
	{
		// GPowerBoolNum and GHealBoolNum only change SkillIcon[8] and [9] when they are 0 or 1.
		// The later hiding of icons 0 to 7 leaves these two alone.
		rspBtn.SetActive(false);


		if (GameManager.instance.GPowerBoolNum == 1)
		{
			SkillIcon[8].SetActive(true);
		}
		else if (GameManager.instance.GPowerBoolNum == 0)
		{
			SkillIcon[8].SetActive(false);
		}

		if (GameManager.instance.GHealBoolNum == 1)
		{
			SkillIcon[9].SetActive(true);
		}
		else if (GameManager.instance.GHealBoolNum == 0)
		{
			SkillIcon[9].SetActive(false);
		}


		battleBlack.SetActive(true);
		// Marks this enemy both in PlayerPrefs and in memory. For example, EnemyNum 7 writes key
		// "inGameMonLife[7]" and inGameMonLife[7], and the two should stay in step.
		PlayerPrefs.SetInt("inGameMonLife[" + EnemyNum + "]", 1);
		GameManager.instance.inGameMonLife[EnemyNum] = 1;
		EnemyNumB[EnemyListNum].SetActive(true);
		// Tutorial battles override enemy HP: rank 1 gets 140, ranks 0 and 2 get 110, and any
		// other rank keeps the HP set before the call.
		if (GameManager.instance.tutorialNum == 1)
		{
			tutorialUI.SetActive(true);
			if (GameManager.instance.GUserRank == 1)
			{
				EnemyFullHp = 140;
				EnemyHp = 140;
			}
			else if (GameManager.instance.GUserRank == 0)
			{
				EnemyFullHp = 110;
				EnemyHp = 110;
			}
			else if (GameManager.instance.GUserRank == 2)
			{
				EnemyFullHp = 110;
				EnemyHp = 110;
			}
		}

		// Shows the rank's set of 51 battle avatars and hides the other two. A rank outside 0 to 2
		// leaves all three sets as they were.
		if (GameManager.instance.GUserRank == 0)
		{
			for (int i = 0; i < 51; i++)
			{
				battleAvata1[i].SetActive(true);
				battleAvata2[i].SetActive(false);
				battleAvata3[i].SetActive(false);
			}
		}
		else if (GameManager.instance.GUserRank == 1)
		{
			for (int i = 0; i < 51; i++)
			{
				battleAvata1[i].SetActive(false);
				battleAvata2[i].SetActive(true);
				battleAvata3[i].SetActive(false);
			}
		}
		else if (GameManager.instance.GUserRank == 2)
		{
			for (int i = 0; i < 51; i++)
			{
				battleAvata1[i].SetActive(false);
				battleAvata2[i].SetActive(false);
				battleAvata3[i].SetActive(true);
			}
		}

		// Languages 0 to 8 choose the prompt text, and any other value keeps the previous text.
		if (MainScene.instance.mLanguage == 0)
		{
			heroDialog.text = "뭘 내야할까?";
		}
		else if (MainScene.instance.mLanguage == 1)
		{
			heroDialog.text = "What should I show?";
		}
		else if (MainScene.instance.mLanguage == 2)
		{
			heroDialog.text = "どれを出そうか？";
		}
		else if (MainScene.instance.mLanguage == 3)
		{
			heroDialog.text = "该要出什么？";
		}
		else if (MainScene.instance.mLanguage == 4)
		{
			heroDialog.text = "O que devo mostrar?";
		}
		else if (MainScene.instance.mLanguage == 5)
		{
			heroDialog.text = "Che mossa scelgo?";
		}
		else if (MainScene.instance.mLanguage == 6)
		{
			heroDialog.text = "Что я должен показать?";
		}
		else if (MainScene.instance.mLanguage == 7)
		{
			heroDialog.text = "¿Que debo de sacar?";
		}
		else if (MainScene.instance.mLanguage == 8)
		{
			heroDialog.text = "Was soll ich zeigen?";
		}

		// Puts pitch back to normal. Boss or normal battle music is only swapped in while bgSet is
		// 0, and LastBossNum 1 selects the boss track.
		SoundManager.instance.myAudio.pitch = 1f;
		battleTimeControl = 1;
		if (EventFloorManager.instance.LastBossNum == 1)
		{
			if (SoundManager.instance.bgSet == 0)
			{
				SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBattleBgm;
				SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
			}
		}
		else if (EventFloorManager.instance.LastBossNum == 0)
		{
			if (SoundManager.instance.bgSet == 0)
			{
				SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.battleBg;
				SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
			}
		}
		// Hides both normal UI panels and shows both battle UI panels.
		GameManager.instance.NormalUI [0].SetActive (false);
		GameManager.instance.NormalUI [1].SetActive (false);
		GameManager.instance.BattleUI [0].SetActive (true);
		GameManager.instance.BattleUI [1].SetActive (true);
		Rsp.SetActive (true);
		BattleR.SetActive (false);

		// The minigame panels stay hidden until TutoCham shows them.
		Chamx3[0].SetActive(false);
		Chamx3[1].SetActive(false);

		RSPOn = 1;
		CCCOn = 0;
		FNSOn = 0;
		FNSOn2 = 0;

		// Stored at once in PlayerPrefs so the flag outlasts a restart.
		MainScene.instance.battleSaveReset = 1;
		PlayerPrefs.SetInt ("battleSaveReset", MainScene.instance.battleSaveReset);

		// If tutorialNum is neither 0 nor 1, finalSkillTypeNum keeps its previous value.
		if (GameManager.instance.tutorialNum == 0)
		{
			finalSkillTypeNum = GameManager.instance.finalBookNum;
		}
		else if (GameManager.instance.tutorialNum == 1)
		{
			finalSkillTypeNum = 0;
		}
	

		heroATKInB = 0f;
		heroDEFInB = 0f;
		EnemyATKInB = 0f;
		EnemyDEFInB = 0f;
		H_defCountNum = 0;
		H_atkCountNum = 0;
		E_defCountNum = 0;
		E_atkCountNum = 0;

		//HeroUI
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		// Multiplying by 1.0f makes the division floating point. For example, 45 HP of 120 fills
		// 0.375, where integer division would give 0.
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		bHeroHpBar.fillAmount = (GameManager.instance.heroHp * 1.0f) / (GameManager.instance.FullHp);

		//MonsterUI
		EnemyDEFInB = 0f;
		EnemyATKInB = 0f;

		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		// Adding 0.5 and truncating rounds a non-negative buff to the nearest whole number, so 2.5
		// shows as 3. Both buffs were just reset to 0, so the labels show the base stats.
		// enemyDfnTotal and enemyAtkTotal are reused at the end of this method.
		int enemyDfnTotal = EnemyDfn + (int)(EnemyDEFInB+0.5f);
		bMDfnLabel.text = "" +  enemyDfnTotal;
		int enemyAtkTotal = EnemyAtk + (int)(EnemyATKInB+0.5f);
		bMAtkLabel.text = "" +  enemyAtkTotal;
		bMHpBar.fillAmount = (EnemyHp * 1.0f) / (EnemyFullHp);

		// Every battle starts on attack type 0.
		AttackType = 0;
		E_AttackType = 0;
		AtkTypeObj[0].SetActive(true);
		AtkTypeObj[1].SetActive(false);
		AtkTypeObj[2].SetActive(false);

		heroDialogNum = 0;

		// Hides the skill window and icons 0 to 7. Icons 8 and 9 were set above from the guild
		// flags.
		SkillWindow.SetActive (false);
		SkillIcon[0].SetActive(false);
		SkillIcon[1].SetActive(false);
		SkillIcon[2].SetActive(false);
		SkillIcon[3].SetActive(false);
		SkillIcon[4].SetActive(false);
		SkillIcon[5].SetActive(false);
		SkillIcon[6].SetActive(false);
		SkillIcon[7].SetActive(false);


		heroATKInB = 0f;
		heroDEFInB = 0f;
		f_skillGage = 0;
		f_MskillGage = 0;
		f_skillBar.fillAmount = (f_skillGage * 1.0f) / (f_Full_skillGage);
		f_MskillBar.fillAmount = (f_MskillGage * 1.0f) / (f_Full_MskillGage);

		PowerUpObj.SetActive(false);


		// The skill block starts on, and FinalEffect2[0] and [1] start off.
		skillBlock.SetActive(true);

		FinalEffect2[0].SetActive(false);
		FinalEffect2[1].SetActive(false);

		// Each branch touches only the objects it names. Branch 0, for example, leaves
		// volcanoObj[1] to [3] and healObj[1] to [3] as they were. Type 2 shows healObj[0] to [3],
		// type 3 hides them and shows FinalBlockItem, and other values change nothing here.
		if (finalSkillTypeNum == 0)
		{
			finalAttackObj[0].SetActive (true);
			volcanoObj[0].SetActive (false);
			healObj [0].SetActive (false);
			finalAttackObj [1].SetActive (false);
			finalAttackObj [2].SetActive (false);
			finalAttackObj [3].SetActive (false);
			FinalBlockItem.SetActive (false);
		}
		else if (finalSkillTypeNum == 1)
		{
			finalAttackObj[0].SetActive (false);
			volcanoObj[0].SetActive (true);
			healObj [0].SetActive (false);
			volcanoObj [1].SetActive (false);
			volcanoObj [2].SetActive (false);
			volcanoObj [3].SetActive (false);
			FinalBlockItem.SetActive (false);
		}
		else if (finalSkillTypeNum == 2)
		{
			finalAttackObj[0].SetActive (false);
			volcanoObj [0].SetActive (false);
			healObj [0].SetActive (true);
			healObj [1].SetActive (true);
			healObj [2].SetActive (true);
			healObj [3].SetActive (true);
			FinalBlockItem.SetActive (false);
		}
		else if (finalSkillTypeNum == 3)
		{
			finalAttackObj[0].SetActive (false);
			volcanoObj [0].SetActive (false);
			healObj [0].SetActive (false);
			healObj [1].SetActive (false);
			healObj [2].SetActive (false);
			healObj [3].SetActive (false);
			FinalBlockItem.SetActive (true);
		}


		MonsterAtkCancel = 0;
		MonsterReflect = 0;
		MonsterFinalCancel = 0;
		MonsterBloodAbsorb = 0;


		// DialogBattle needs at least 21 entries. Random.Range with ints excludes the upper bound,
		// so it returns 0 to 6, one for each of the seven Battledialog methods.
		for (int a = 0; a < 21; a++)
		{
			DialogBattle [a].SetActive (false);
		}
		DialogBattleNum = Random.Range (0, 7);

		if (DialogBattleNum == 0)
		{
			Battledialog1 ();
		}
		else if (DialogBattleNum == 1)
		{
			Battledialog2 ();
		}
		else if (DialogBattleNum == 2)
		{
			Battledialog3 ();
		}
		else if (DialogBattleNum == 3)
		{
			Battledialog4 ();
		}
		else if (DialogBattleNum == 4)
		{
			Battledialog5 ();
		}
		else if (DialogBattleNum == 5)
		{
			Battledialog6 ();
		}
		else if (DialogBattleNum == 6)
		{
			Battledialog7 ();
		}



		GameOverCount = 5;
		GameOverSet = 0;




		// Invoke with a delay of 0 defers these calls instead of running them inline, so the hero
		// attack and defence labels are refreshed only after BattleStart returns. The strings must
		// match the method names exactly.
		Invoke ("MonLifeBattle", 0f);
		Invoke ("MonLifeP", 0f);


		// Hero-side minigame visuals start hidden, and TutoCham shows them for ChamNum 1.
		HeroBackCham.SetActive(false);
		HeroBackChamFirst[0].SetActive(false);
		HeroBackChamFirst[1].SetActive(false);
		HeroBackChamFirst[2].SetActive(false);

		if (MainScene.instance.mLanguage == 0)
		{
			heroDialog.text = "뭘 내야할까?.";
		}
		else if (MainScene.instance.mLanguage == 1)
		{
			heroDialog.text = "What should I show?";
		}
		else if (MainScene.instance.mLanguage == 2)
		{
			heroDialog.text = "どれを出そうか？";
		}
		else if (MainScene.instance.mLanguage == 3)
		{
			heroDialog.text = "该要出什么？";
		}
		else if (MainScene.instance.mLanguage == 4)
		{
			heroDialog.text = "O que devo mostrar?";
		}
		else if (MainScene.instance.mLanguage == 5)
		{
			heroDialog.text = "Che mossa scelgo?";
		}
		else if (MainScene.instance.mLanguage == 6)
		{
			heroDialog.text = "Что я должен показать?";
		}
		else if (MainScene.instance.mLanguage == 7)
		{
			heroDialog.text = "¿Que debo de sacar?";
		}
		else if (MainScene.instance.mLanguage == 8)
		{
			heroDialog.text = "Was soll ich zeigen?";
		}

		// Cleared before the speed mode is applied. A speedx other than 0 or 1 calls neither
		// SpeedX1 nor SpeedX2.
		battleOverNum = 0;
		bonusDam = 0;
		if (GameManager.instance.speedx == 0)
		{
			SpeedX1 ();
		}
		else if (GameManager.instance.speedx == 1)
		{
			SpeedX2 ();
		}


		// The defence and attack labels reuse the totals computed earlier, so buff changes made by
		// the calls in between do not show here.
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		bMDfnLabel.text = "" + enemyDfnTotal;
		bMAtkLabel.text = "" + enemyAtkTotal;
	}

	/// <summary>
	/// Hides the enemy battle sprites (front, left and right) for the current floor, then
	/// recomputes the hero's totals. Each floor's loop bound is that floor's enemy count and must
	/// not exceed the array lengths. Floor 0 touches index 0 only, and floor 1 touches indices 0 to
	/// 10.
	/// </summary>
	public void MonLifeBattle()
	{
		// The parent object is always hidden. Child sprites are hidden only for stageFloor 0 to 9,
		// and any other floor skips the loops.
		EnemyBackCham.SetActive(false);




		if (MainScene.instance.stageFloor == 0)
		{
			EnemyBackChamF[0].SetActive(false);
			EnemyBackChamL[0].SetActive(false);
			EnemyBackChamR[0].SetActive(false);
		}
		else if (MainScene.instance.stageFloor == 1)
		{

			for (int i = 0; i < 11; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 2)
		{

			for (int i = 0; i < 43; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 3)
		{

			for (int i = 0; i < 21; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 4)
		{

			for (int i = 0; i < 66; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 5)
		{

			for (int i = 0; i < 41; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		} 
		else if (MainScene.instance.stageFloor == 6)
		{

			for (int i = 0; i < 44; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 7)
		{

			for (int i = 0; i < 71; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 8)
		{

			for (int i = 0; i < 34; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 9)
		{

			for (int i = 0; i < 34; i++)
			{
				EnemyBackChamF[i].SetActive(false);
				EnemyBackChamL[i].SetActive(false);
				EnemyBackChamR[i].SetActive(false);
			}

		}



		// Attack and defence totals each add six sources. For example, heroAtk 10, weapon 5, armor
		// 0, ring 0, GUserAtk 2 and buff 3 give 20. The results are stored on GameManager for
		// other code to read.
		GameManager.instance.totalAtk = GameManager.instance.heroAtk + GameManager.instance.weaponATK + GameManager.instance.armorATK + GameManager.instance.ringATK + GameManager.instance.GUserAtk + GameManager.instance.buffAtk;
		GameManager.instance.totalDef = GameManager.instance.heroDfn + GameManager.instance.weaponDEF + GameManager.instance.armorDEF + GameManager.instance.ringDEF + GameManager.instance.GUserDef + GameManager.instance.buffDef;
		bHeroAtkLabel.text = "" + GameManager.instance.totalAtk;
		bHeroDfnLabel.text = "" + GameManager.instance.totalDef;
	}

	/// <summary>
	/// For floors 0 to 9 this hides that floor's map monsters. The count per floor must not exceed
	/// the length of monsteres.
	/// </summary>
	public void MonLifeP()
	{

		// The counts per floor match those in MonLifeBattle, so the map monsters and battle
		// sprites hidden for a floor cover the same indices. A stageFloor outside 0 to 9 hides
		// nothing.
		if (MainScene.instance.stageFloor == 0)
		{
			MonsterLifeManager.instance.monsteres[0].SetActive(false);
		}
		else if (MainScene.instance.stageFloor == 1)
		{

			for (int a = 0; a < 11; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);

			}

		}
		else if (MainScene.instance.stageFloor == 2)
		{

			for (int a = 0; a < 43; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);

			}

		}
		else if (MainScene.instance.stageFloor == 3)
		{

			for (int a = 0; a < 21; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);

			}

		}
		else if (MainScene.instance.stageFloor == 4)
		{

			for (int a = 0; a < 66; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);

			}

		}
		else if (MainScene.instance.stageFloor == 5)
		{

			for (int a = 0; a < 41; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);
			}


		} 
		else if (MainScene.instance.stageFloor == 6)
		{

			for (int a = 0; a < 44; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 7)
		{

			for (int a = 0; a < 71; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 8)
		{

			for (int a = 0; a < 34; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);
			}

		}
		else if (MainScene.instance.stageFloor == 9)
		{

			for (int a = 0; a < 34; a++)
			{
				MonsterLifeManager.instance.monsteres[a].SetActive(false);
			}

		}
	}




	public void StillPower()
	{
		// Only hides the power-up visual and changes no stat.
		PowerUpObj.SetActive(false);
	}

	public void TutoCham()
	{
		// Clears both sides' minigame visuals first, so each branch below starts from a hidden
		// state.
		HeroBackCham.SetActive(false);
		HeroBackChamFirst[0].SetActive(false);
		HeroBackChamFirst[1].SetActive(false);
		HeroBackChamFirst[2].SetActive(false);

		// Replaces the rock-paper-scissors panels with the minigame panels, choice button and
		// hand.
		Rsp.SetActive (false);
		BattleR.SetActive (false);
		Chamx3[0].SetActive (true);
		Chamx3[1].SetActive (true);
		ChamChoiceBtn.SetActive(true);
		ChamHand.SetActive(true);
		// Enemy-side round: CCCOn is turned on, the enemy sprite plays its "PreR" trigger, and the
		// hero side stays hidden.
		if (ChamNum == 0)
		{
			MonFaceRand = 1;
			CCCOn = 1;
			CCCTime_Delay = 5f;
			CCCTimeFail_Delay = 30f;
			HeroBackCham.SetActive(false);
			EnemyBackCham.SetActive(true);
			EnemyBackCham.GetComponent<Animator>().SetTrigger("PreR");

			// Per-enemy sprites are shown only when FloorNum is 0. That field is separate from the
			// stageFloor used by MonLifeBattle.
			if (GameManager.instance.FloorNum == 0)
			{
				EnemyBackChamF[EnemyNum].SetActive(true);
				EnemyBackChamL[EnemyNum].SetActive(true);
				EnemyBackChamR[EnemyNum].SetActive(true);
			}

			if (MainScene.instance.mLanguage == 0)
			{
				ChamTextinfor.text = "아래 버튼을 눌러 움직이는 적을 맞추세요!";
			}
			else if (MainScene.instance.mLanguage == 1)
			{
				ChamTextinfor.text = "Click the button below to strike moving enemy!";
			}
			else if (MainScene.instance.mLanguage == 2)
			{
				ChamTextinfor.text = "下のボタンを押して動いている敵に当ててください！";
			}
			else if (MainScene.instance.mLanguage == 3)
			{
				ChamTextinfor.text = "点击下面的按钮打击移动敌人！";
			}
			else if (MainScene.instance.mLanguage == 4)
			{
				ChamTextinfor.text = "Clique no botão abaixo para atacar o inimigo em movimento!";
			}
			else if (MainScene.instance.mLanguage == 5)
			{
				ChamTextinfor.text = "Clicca qui sotto per colpire il nemico in movimento!";
			}
			else if (MainScene.instance.mLanguage == 6)
			{
				ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы нанести удар врагу!";
			}
			else if (MainScene.instance.mLanguage == 7)
			{
				ChamTextinfor.text = "Haga un clic en el botón de abajo para atacar al enemigo en movimiento!";
			}
			else if (MainScene.instance.mLanguage == 8)
			{
				ChamTextinfor.text = "Klicke auf den unteren Knopf um Gegner Anzugreifen! ";
			}
			// Shows the tutorial hint for this round, together with tutoObj[15], which both
			// branches share.
			tutoLabel[1].SetActive(true);
			tutoObj[15].SetActive(true);


		}

		else if (ChamNum == 1)
		{
			// Hero-side round: CCCOn is turned off, only HeroBackChamFirst[0] is shown, and all
			// enemy sprites are hidden.
			CCCOn = 0;
			CCCTime_Delay = 5f;
			CCCTimeFail_Delay = 30f;
			HeroBackCham.SetActive(true);
			HeroBackChamFirst[0].SetActive(true);
			HeroBackChamFirst[1].SetActive(false);
			HeroBackChamFirst[2].SetActive(false);
			if (GameManager.instance.FloorNum == 0)
			{
				EnemyBackChamF[EnemyNum].SetActive(false);
				EnemyBackChamL[EnemyNum].SetActive(false);
				EnemyBackChamR[EnemyNum].SetActive(false);
			}

			EnemyBackCham.SetActive(false);

			if (MainScene.instance.mLanguage == 0)
			{
				ChamTextinfor.text = "아래 버튼을 눌러 적의 참참참을 피하세요!";
			}
			else if (MainScene.instance.mLanguage == 1)
			{
				ChamTextinfor.text = "Click the button below to avoid the enemy’s Cham cham cham!";
			}
			else if (MainScene.instance.mLanguage == 2)
			{
				ChamTextinfor.text = "下のボタンを押して敵の「あっち向いてホイ」を回避してください！";
			}
			else if (MainScene.instance.mLanguage == 3)
			{
				ChamTextinfor.text = "点击下面的按钮回避敌人的指头！";
			}
			else if (MainScene.instance.mLanguage == 4)
			{
				ChamTextinfor.text = "Clique no botão abaixo para evitar o Cham cham cham do inimigo!";
			}
			else if (MainScene.instance.mLanguage == 5)
			{
				ChamTextinfor.text = "Clicca qui sotto per evitare il Cham Cham Cham del nemico!";
			}
			else if (MainScene.instance.mLanguage == 6)
			{
				ChamTextinfor.text = "Нажмите на кнопку ниже, чтобы избежать вражеского Чам-чам-чам!";
			}
			else if (MainScene.instance.mLanguage == 7)
			{
				ChamTextinfor.text = "Haga un clic en el botón de abajo para evitar el cham cham cham del enemigo!";
			}
			else if (MainScene.instance.mLanguage == 8)
			{
				ChamTextinfor.text = "Klicke auf den unteren Knopf um des Gegners Cham cham cham auszuweichen!";
			}
			// Only this branch hides tutoObj[0].
			tutoLabel[5].SetActive(true);
			tutoObj[15].SetActive(true);
			tutoObj[0].SetActive(false);
		}



	}

	public void TutoSkillChoice()
	{
		

		// Acts only while tutorialNum is 1, moving the highlight from tutoObj[14] to tutoObj[9].
		// TutoSpecialChoice and TutoSkillIconChoice follow the same pattern.
		if (GameManager.instance.tutorialNum == 1)
		{
			tutoObj[14].SetActive(false);
			tutoObj[9].SetActive(true);
		}
	}

	public void TutoSpecialChoice()
	{
		if (GameManager.instance.tutorialNum == 1)
		{			
			tutoObj[16].SetActive(false);
			tutoObj[8].SetActive(true);
		}
	}

	public void TutoSkillIconChoice()
	{
		if (GameManager.instance.tutorialNum == 1)
		{
			// Swaps tutorial label 8 for label 9 and moves the highlight from tutoObj[13] to
			// tutoObj[14].
			tutoLabel[8].SetActive(false);
			tutoLabel[9].SetActive(true);
			tutoObj[14].SetActive(true);
			tutoObj[13].SetActive(false);
		}
	}

	public void TutoAnimation()
	{
		// Fires the "Mouth" trigger on the fairy's Animator.
		FiaryAni.GetComponent<Animator>().SetTrigger("Mouth");
	}

	public void TutoEnd()
	{
		// Ends the tutorial both in memory and under the "MaintutoNum" key, then refills hero HP,
		// so the bar fills to 1. A FullHp of 0 would give NaN.
		GameManager.instance.tutorialNum = 0;
		PlayerPrefs.SetInt("MaintutoNum", 0);
		GameManager.instance.heroHp = GameManager.instance.FullHp;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		bHeroHpBar.fillAmount = (GameManager.instance.heroHp * 1.0f) / (GameManager.instance.FullHp);
		Dialog.instance.CharactorAni[1].SetActive(false);
		Dialog.instance.CharactorAni[2].SetActive(false);
		// Invoke counts scaled game time, so a different time scale changes when RabitOff runs.
		// The string must match the method name.
		Invoke("RabitOff", 3f);
	}

	public void RabitOff()
	{
		// Hides the rabbit backdrop. TutoEnd calls this by name three seconds after the tutorial
		// ends.
		RabitBackOff.SetActive(false);
	}
}
