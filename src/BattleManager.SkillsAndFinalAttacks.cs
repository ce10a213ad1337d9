/*
 * Runs the hero's and the monster's skill turns in a turn-based battle. Each hero skill entry
 * calls a shared Jin routine that changes HP or a buff and spends a skill gauge point. It then
 * either plays the enemy's death and schedules ResultGame, or hands the turn on: DrawEnemyAttack
 * for the plain entries, FirstRSP after 1.2 s for the Cham ones. FinalSkillTest1 picks the
 * monster's move from its skill gauge and active buffs; MonsterFChoice and MonsterFChoice2 pick a
 * special by EnemyType that either sets a multi-turn counter or starts a finishing hit resolved
 * later. State is shared through GameManager.instance and this class's fields, and sequencing
 * relies on Invoke with fixed delays in seconds.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour
{
	/// <summary>
	/// Heals the hero by 70% of the buffed attack, the same sum the attack label shows. Example
	/// with bonusDam 0: totalAtk 20 and heroATKInB 10 give round(30 * 0.7) = 21. Any bonusDam other
	/// than 0 or 1 skips the heal, but the labels, HP bar and skill gauge below are still updated.
	/// </summary>
	public void HeroHealJin()
	{
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Heal");
		
		if(bonusDam==0)
		{
			int heal = (int)Mathf.Round(((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f))) * 0.7f);

			// The heal is added first and clamped afterwards, so heroHp never ends above FullHp.
			heroFinalHealNum.text = "" + heal;
			GameManager.instance.heroHp += heal;
			if (GameManager.instance.heroHp >= GameManager.instance.FullHp)
			{
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
		}
		else if (bonusDam == 1)
		{
			// The bonus case rounds the base first, then adds half again. A base of 21 gives 31.5,
			// which Mathf.Round turns into 32 because it rounds halves to the even number.
			float baseHeal = Mathf.Round(((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f))) * 0.7f);
			int heal = (int)Mathf.Round((baseHeal * 0.5f) + baseHeal);

			heroFinalHealNum.text = "" + heal;
			GameManager.instance.heroHp += heal;
			if (GameManager.instance.heroHp >= GameManager.instance.FullHp)
			{
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
		}
		// HeroFinalHealLabel is scheduled rather than called, so it runs after this method has
		// finished updating heroHp and the labels.
		Invoke("HeroFinalHealLabel", 0f);
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		// Copying both values into floats keeps the division fractional. Example: 45 of 60 HP
		// gives a fill of 0.75.
		float heroHpFloat = GameManager.instance.heroHp;
		float FullHpFloat = GameManager.instance.FullHp;

		bHeroHpBar.fillAmount = (heroHpFloat * 1) / FullHpFloat;

		// Each skill use spends one gauge point. The floor keeps the gauge from going negative
		// when it is already empty.
		f_skillGage--;
		if (f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = (f_skillGage * 1) / f_Full_skillGage;
	}
	/// <summary>
	/// Gives the hero a three-turn attack buff. With bonusDam 0 the buff equals the base attack, so
	/// totalAtk 20 is shown as 40. With bonusDam 1 it is 1.5 times the base, 30, shown as 50. Any
	/// other bonusDam leaves the buff as it was but still spends the gauge and shows the icon.
	/// </summary>
	public void HeroAttackJin()
	{
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("Attack");

		if (bonusDam == 0)
		{
			heroATKInB = Mathf.Round(GameManager.instance.totalAtk);
			H_atkCountNum = 3;
			atkLabel.text = "" + H_atkCountNum;
			heroAtkNum.text = "" + heroATKInB;

			// The shown attack is the base plus the rounded buff. HeroHealJin uses the same sum,
			// so a heal cast after this skill is larger.
			int heroAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			bHeroAtkLabel.text = "" + heroAtk;


		}
		else if (bonusDam == 1)
		{
			heroATKInB = Mathf.Round(GameManager.instance.totalAtk + GameManager.instance.totalAtk * 0.5f);
			H_atkCountNum = 3;
			atkLabel.text = "" + H_atkCountNum;
			heroAtkNum.text = "" + heroATKInB;

			int heroAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			bHeroAtkLabel.text = "" + heroAtk;
		}

		f_skillGage--;
		if (f_skillGage <= 0)
		{
			f_skillGage = 0;
		}
		f_skillBar.fillAmount = (f_skillGage * 1) / f_Full_skillGage;
		SkillIcon[1].SetActive(true);
		Invoke("HeroAtkLabel", 0.6f);
		PowerUpObj.SetActive(true);
	}
	/// <summary>
	/// Applies HeroSpearAttackJin, then ends the battle or passes the turn to DrawEnemyAttack. On
	/// death the Dead animation gets 1.2 s before ResultGame runs.
	/// </summary>
	public void HeroSpearAttack()    //땅찍기
	{
		HeroSpearAttackJin();
	


		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}
	/// <summary>
	/// Same flow as HeroSpearAttack, built around HeroBeamAtkJin.
	/// </summary>
	public void HeroBeamAtk()    //레이저발사
	{
		HeroBeamAtkJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}
	/// <summary>
	/// Same flow as HeroSpearAttack, built around HeroBloodAtkJin.
	/// </summary>
	public void HeroBloodAtk()    //피흡수
	{
		HeroBloodAtkJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}
	/// <summary>
	/// Besides HeroDefendJin, this shows SkillIcon[1] and PowerUpObj and schedules HeroAtkLabel,
	/// the same markers HeroAttackJin sets, before the usual death check.
	/// </summary>
	public void HeroDefend()     //방패들기4
	{
		HeroDefendJin();
		SkillIcon[1].SetActive(true);
		Invoke("HeroAtkLabel", 0.6f);
		PowerUpObj.SetActive(true);
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}
	public void HeroHealMasic()     //회복7
	{
		HeroHealJin();

		// HeroHealJin already clamps when it heals. This repeat also covers a bonusDam outside 0
		// and 1, where HeroHealJin neither heals nor clamps.
		if (GameManager.instance.heroHp >= GameManager.instance.FullHp)
		{
			GameManager.instance.heroHp = GameManager.instance.FullHp;
		}




		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}
	/// <summary>
	/// HeroAttackJin itself does not change EnemyHp, so this check sees the enemy HP from before
	/// the skill.
	/// </summary>
	public void HeroAttack2()		//공격3
	{
		HeroAttackJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			DrawEnemyAttack();
		}
	}

	/// <summary>
	/// The Cham entries share the Jin effects and the death check with the plain ones. A surviving
	/// enemy does not act here; FirstRSP starts the next round after 1.2 s instead of
	/// DrawEnemyAttack.
	/// </summary>
	public void HeroSpearAttackCham()   //동일
	{
		HeroSpearAttackJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	public void HeroBeamAtkCham()
	{
		HeroBeamAtkJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	public void HeroBloodAtkCham()
	{
		HeroBloodAtkJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	/// <summary>
	/// Unlike HeroDefend, this marks SkillIcon[0] and schedules HeroHealLabel instead of the attack
	/// markers.
	/// </summary>
	public void HeroDefendCham()
	{
		HeroDefendJin();
		SkillIcon[0].SetActive(true);
		Invoke("HeroHealLabel", 0.6f);
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	public void HeroHealMasicCham()
	{
		HeroHealJin();

		if (GameManager.instance.heroHp >= GameManager.instance.FullHp)
		{
			GameManager.instance.heroHp = GameManager.instance.FullHp;
		}




		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}
	public void HeroAttackCham()
	{
		HeroAttackJin();
		if (EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");

			Invoke("ResultGame", 1.2f);
		}
		else if (EnemyHp >= 1)
		{
			Invoke("FirstRSP", 1.2f);
		}
	}

	/// <summary>
	/// Gives the monster a three-turn defense buff. Normal case: the buff equals EnemyDfn, floored
	/// at 1, so EnemyDfn 8 is shown as 16 and EnemyDfn 0 as 1. Critical case: 1.5 times, so
	/// EnemyDfn 8 gives 12 and is shown as 20.
	/// </summary>
	public void MonsterDefend()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Defend");
		// Random.Range with ints leaves out the upper bound, so roll is 0..4. That gives a normal
		// defend 4 times in 5 and a critical 1 time in 5.
		int roll = Random.Range(0, 5);
		if (roll <= 3)
		{

			float defBuff = EnemyDfn;
			if (defBuff <= 1)
			{
				defBuff = 1;
			}
			EnemyDEFInB = Mathf.Round(defBuff);

			E_defCountNum = 3;
			E_defLabel.text = "" + E_defCountNum;
			enemyHealNum.text = "" + EnemyDEFInB;

			int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = "" + enemyDfn;

			SkillIcon[2].SetActive(true);
		}
		else if (roll >= 4)
		{
			CriticalLabel.SetActive(true);

			float defBuff = EnemyDfn + EnemyDfn * 0.5f;
			if (defBuff <= 1)
			{
				defBuff = 1;
			}
			EnemyDEFInB = Mathf.Round(defBuff);
			E_defCountNum = 3;
			E_defLabel.text = "" + E_defCountNum;
			enemyHealNum.text = "" + EnemyDEFInB;
			int enemyDfn = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
			bMDfnLabel.text = "" + enemyDfn;
			SkillIcon[2].SetActive(true);
		}
		// enemyHealNum now holds the defense buff for EnemyHealLabel at 0.6 s. FirstRSP follows at
		// 1.2 s.
		Invoke("EnemyHealLabel", 0.6f);
		Invoke("FirstRSP", 1.2f);
	}
	/// <summary>
	/// Gives the monster a three-turn attack buff. The critical case comes from the bonusDam field,
	/// not from a roll. With EnemyAtk 10 the normal buff is 10 (shown 20) and the critical buff is
	/// 20 (shown 30). There is no floor of 1 as in MonsterDefend, so EnemyAtk 0 leaves EnemyATKInB
	/// at 0, which FinalSkillTest1 reads as no active buff.
	/// </summary>
	public void MonsterAttackUp()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("PowerUp");
		if (bonusDam < 1)
		{
			EnemyATKInB = Mathf.Round(EnemyAtk);
			E_atkCountNum = 3;
			E_atkLabel.text = "" + E_atkCountNum;
			enemyAtkNum.text = "" + EnemyATKInB;

			int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = "" + enemyAtk;
			SkillIcon[3].SetActive(true);
		}
		else if (bonusDam >= 1)
		{
			CriticalLabel.SetActive(true);

			EnemyATKInB = Mathf.Round(EnemyAtk + EnemyAtk);
			E_atkCountNum = 3;
			E_atkLabel.text = "" + E_atkCountNum;
			enemyAtkNum.text = "" + EnemyATKInB;
			int enemyAtk = EnemyAtk + (int)(EnemyATKInB + 0.5f);
			bMAtkLabel.text = "" + enemyAtk;
			SkillIcon[3].SetActive(true);
		}
		Invoke("EnemyAtkLabel", 0.6f);
		Invoke("FirstRSP", 1.2f);
	}
	/// <summary>
	/// This picks one finishing move per EnemyType. Each special sets a turn counter, shows its
	/// icon and empties the monster gauge. FinalMonsterAttack branches leave the gauge for
	/// HeroDamLabel1Normal to reset and the next round to the attack. An EnemyType outside 0..3
	/// does nothing except schedule FirstRSP.
	/// </summary>
	public void MonsterFChoice()          //결정타 몬스터컨트롤
	{
		// Type 0 rolls 0..4: a finishing attack 3 times in 5, and reflect (three turns) or blood
		// absorb (four turns) 1 time in 5 each.
		if (EnemyType == 0)
		{
			int roll = Random.Range(0, 5);

			if (roll <= 2)
			{
				Invoke("FinalMonsterAttack", 0f);
				// Returning skips the FirstRSP at the end, since FinalMonsterAttack schedules its
				// own at 2.3 s, after the damage step.
				return;
			}
			else if (roll == 3)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				// With the gauge at zero, FinalSkillTest1 uses its below-10 table until the gauge
				// is full again.
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = "" + MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 1)
		{
			// Type 1 rolls 0..5: attack cancel 3 in 6, the Normal finishing attack 1 in 6, blood
			// absorb 2 in 6.
			int roll = Random.Range(0, 6);
			if (roll <= 2)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 3)
			{

				// This branch uses FinalMonsterAttackNormal, whose damage step also empties the
				// gauge.
				Invoke("FinalMonsterAttackNormal", 0f);
				return;
			}
			else if (roll >= 4)
			{
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = "" + MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 2)
		{
			// Type 2 has no finishing attack: reflect, final cancel and attack cancel each come up
			// 2 in 6.
			int roll = Random.Range(0, 6);
			if (roll <= 1)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 2 || roll == 3)
			{
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = "" + MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 3)
		{
			// Type 3: final cancel and reflect 2 in 6 each, the finishing attack and attack cancel
			// 1 in 6 each.
			int roll = Random.Range(0, 6);
			if (roll <= 1)
			{
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = "" + MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 2)
			{
				Invoke("FinalMonsterAttack", 0f);
				return;
			}
			else if (roll == 3)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		// Non-finishing specials start the next round 2 s later.
		Invoke("FirstRSP", 2f);
	}
	/// <summary>
	/// Uses the same tables as MonsterFChoice, except that type 3's finishing roll calls
	/// FinalMonsterAttackNormal instead of FinalMonsterAttack.
	/// </summary>
	public void MonsterFChoice2()          //결정타 몬스터컨트롤
	{
		if (EnemyType == 0)
		{
			int roll = Random.Range(0, 5);

			if (roll <= 2)
			{
				Invoke("FinalMonsterAttack", 0f);
				return;
			}
			else if (roll == 3)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = "" + MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 1)
		{
			int roll = Random.Range(0, 6);
			if (roll <= 2)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 3)
			{

				Invoke("FinalMonsterAttackNormal", 0f);
				return;
			}
			else if (roll >= 4)
			{
				MonsterBloodAbsorb = 4;
				E_QuestionLabel4.text = "" + MonsterBloodAbsorb;
				SkillIcon[7].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 2)
		{
			int roll = Random.Range(0, 6);
			if (roll <= 1)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 2 || roll == 3)
			{
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = "" + MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		else if (EnemyType == 3)
		{
			int roll = Random.Range(0, 6);
			if (roll <= 1)
			{
				MonsterFinalCancel = 4;
				E_QuestionLabel3.text = "" + MonsterFinalCancel;
				SkillIcon[6].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll == 2)
			{
				Invoke("FinalMonsterAttackNormal", 0f);
				return;
			}
			else if (roll == 3)
			{
				MonsterAtkCancel = 3;
				E_QuestionLabel.text = "" + MonsterAtkCancel;
				SkillIcon[4].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
			else if (roll >= 4)
			{
				MonsterReflect = 3;
				E_QuestionLabel2.text = "" + MonsterReflect;
				SkillIcon[5].SetActive(true);
				EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Random");
				f_MskillGage = 0f;
			}
		}
		Invoke("FirstRSP", 2f);
	}
	/// <summary>
	/// Picks the monster's move for the turn. Nothing runs if the enemy is dead. The gauge is
	/// tested only with == 10 and &lt; 10, so a gauge above 10 also schedules nothing.
	/// </summary>
	public void FinalSkillTest1()
	{
		if (EnemyHp > 0)
		{
			// Both HP branches have the same body, so which half the enemy's HP is in does not
			// change the odds. At exactly half, the first branch is taken.
			if (EnemyHp >= EnemyFullHp / 2)
			{
				if (f_MskillGage == 10)
				{
					// Full gauge and no active buff: roll 0..6 gives a special 4 in 7, and defend,
					// attack up or a plain attack 1 in 7 each.
					E_AttackType = Random.Range(0, 7);
					// A buff counts as active while either stored buff value is above zero. In
					// that case this method never offers defend or attack up, so monster buffs do
					// not stack.
					if (EnemyDEFInB == 0 && EnemyATKInB == 0)
					{
						if (E_AttackType <= 3)
						{
							Invoke("MonsterFChoice", 0f);
						}
						else if (E_AttackType == 4)
						{
							Invoke("MonsterDefend", 0f);
						}
						else if (E_AttackType == 5)
						{
							Invoke("MonsterAttackUp", 0f);
						}
						else if (E_AttackType >= 6)
						{
							Invoke("EnemyAttack", 0f);
						}
					}

					else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
					{
						// With a buff active, a special comes 2 in 3 and a plain attack 1 in 3.
						int roll = Random.Range(0, 3);
						if (roll < 2)
						{
							Invoke("MonsterFChoice", 0f);
						}
						else if (roll >= 2)
						{
							Invoke("EnemyAttack", 0f);
						}
					}
				}
				else if (f_MskillGage < 10)
				{
					// Gauge not full and no buff: a plain attack 4 in 6, defend and attack up 1 in
					// 6 each. With a buff active, the monster always attacks.
					E_AttackType = Random.Range(0, 6);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0)
					{
						if (E_AttackType <= 3)
						{
							Invoke("EnemyAttack", 0f);
						}
						else if (E_AttackType == 4)
						{
							Invoke("MonsterDefend", 0f);
						}
						else if (E_AttackType >= 5)
						{
							Invoke("MonsterAttackUp", 0f);
						}
					}

					else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
					{
						Invoke("EnemyAttack", 0f);
					}
				}
			}

			else if (EnemyHp <= EnemyFullHp / 2)
			{
				if (f_MskillGage == 10)
				{
					E_AttackType = Random.Range(0, 7);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0)
					{
						if (E_AttackType <= 3)
						{
							Invoke("MonsterFChoice", 0f);
						}
						else if (E_AttackType == 4)
						{
							Invoke("MonsterDefend", 0f);
						}
						else if (E_AttackType == 5)
						{
							Invoke("MonsterAttackUp", 0f);
						}
						else if (E_AttackType >= 6)
						{
							Invoke("EnemyAttack", 0f);
						}
					}

					else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
					{
						int roll = Random.Range(0, 3);
						if (roll < 2)
						{
							Invoke("MonsterFChoice", 0f);
						}
						else if (roll >= 2)
						{
							Invoke("EnemyAttack", 0f);
						}
					}
				}
				else if (f_MskillGage < 10)
				{
					E_AttackType = Random.Range(0, 6);
					if (EnemyDEFInB == 0 && EnemyATKInB == 0)
					{
						if (E_AttackType <= 3)
						{
							Invoke("EnemyAttack", 0f);
						}
						else if (E_AttackType == 4)
						{
							Invoke("MonsterDefend", 0f);
						}
						else if (E_AttackType >= 5)
						{
							Invoke("MonsterAttackUp", 0f);
						}
					}

					else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
					{
						Invoke("EnemyAttack", 0f);
					}
				}
			}
		}
	}


	public void HeroFinalSelect()
	{
		finalSkill.SetActive(true);
	}
	/// <summary>
	/// Both finishing attacks run the damage step at 2.2 s and the next round a little after it, so
	/// damage is applied before FirstRSP runs.
	/// </summary>
	public void FinalMonsterAttack()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("FinalAttack");
		Invoke("HeroDamLabel1", 2.2f);
		Invoke("FirstRSP", 2.3f);
	}
	public void FinalMonsterAttackNormal()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("FinalAttack");
		Invoke("HeroDamLabel1Normal", 2.2f);
		Invoke("FirstRSP", 2.4f);
	}

	/// <summary>
	/// Starts the hero's first finishing move. In tutorial step 1 it swaps tutorial hint 15 for
	/// hint 18. It sets AttackType and the three final-skill sums to 0, shows attack-type icon 0
	/// and hides icons 2 and 3 (icon 1 is left as is), and hides elements 1 to 3 of this move's
	/// effect group. Reflect damage is scheduled only while MonsterReflect is active, and no next
	/// round is scheduled here.
	/// </summary>
	public void HeroFinalAttack()
	{
		if (GameManager.instance.tutorialNum == 1)
		{
			tutoLabel[15].SetActive(false);
			tutoLabel[18].SetActive(true);
		}


		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_01");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;


		finalAttackObj[1].SetActive(false);
		finalAttackObj[2].SetActive(false);
		finalAttackObj[3].SetActive(false);


		if (MonsterReflect >= 1)
		{
			Invoke("HeroDamLabelFinal", 9f);
		}
	}
	/// <summary>
	/// Same reset as HeroFinalAttack, using the volcano group and FinalAttack_02. Reflect damage
	/// comes at 10 s.
	/// </summary>
	public void HeroFinalAttack2()
	{
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_02");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		volcanoObj[1].SetActive(false);
		volcanoObj[2].SetActive(false);
		volcanoObj[3].SetActive(false);


		if (MonsterReflect >= 1)
		{
			Invoke("HeroDamLabelFinal2", 10f);
		}
	}
	/// <summary>
	/// The third move resets the same state with the heal group and schedules neither reflect
	/// damage nor a next round.
	/// </summary>
	public void HeroFinalAttack3()
	{
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_03");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		healObj[1].SetActive(false);
		healObj[2].SetActive(false);
		healObj[3].SetActive(false);
	}





	/// <summary>
	/// The _Win variants repeat the matching move's reset and also schedule FirstRSP, with reflect
	/// damage set 0.5 s before it: 8.5 s and 9 s here.
	/// </summary>
	public void HeroFinalAttack_Win()
	{

		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_01");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;

		finalAttackObj[1].SetActive(false);
		finalAttackObj[2].SetActive(false);
		finalAttackObj[3].SetActive(false);

		if (MonsterReflect >= 1)
		{

			Invoke("HeroDamLabelFinal", 8.5f);
		}
		Invoke("FirstRSP", 9f);

	}
	/// <summary>
	/// Reflect damage at 9.5 s, next round at 10 s.
	/// </summary>
	public void HeroFinalAttack2_Win()
	{

		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_02");
		FinalEffect2[0].SetActive(false);
		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		volcanoObj[1].SetActive(false);
		volcanoObj[2].SetActive(false);
		volcanoObj[3].SetActive(false);


		if (MonsterReflect >= 1)
		{
			Invoke("HeroDamLabelFinal2", 9.5f);
		}
		Invoke("FirstRSP", 10f);

	}
	/// <summary>
	/// No reflect step; the next round starts at 7.5 s.
	/// </summary>
	public void HeroFinalAttack3_Win()
	{
		HeroAttackMotion.GetComponent<Animator>().SetTrigger("FinalAttack_03");
		FinalEffect2[0].SetActive(false);


		AttackTypeIcones[0].SetActive(true);
		AttackTypeIcones[2].SetActive(false);
		AttackTypeIcones[3].SetActive(false);
		AttackType = 0;
		finalSkillSumNum1 = 0;
		finalSkillSumNum2 = 0;
		finalSkillSumNum3 = 0;
		healObj[1].SetActive(false);
		healObj[2].SetActive(false);
		healObj[3].SetActive(false);

		Invoke("FirstRSP", 7.5f);

	}

	/// <summary>
	/// Resolves a monster finishing hit on the hero. The hit animation follows the hero's buffs:
	/// both buffs give ShockBoth and attack alone gives ShockAttack, each with PowerUpObj shown.
	/// Defense alone gives ShockDefend, and no buff gives Shock.
	/// </summary>
	public void HeroDamLabel1Normal()
	{

		if (heroATKInB > 0)
		{
			if (heroATKInB > 0 && heroDEFInB > 0)
			{
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}
			else if (heroATKInB > 0)
			{
				PowerUpObj.SetActive(true);
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockAttack");
			}
		}
		else if (heroDEFInB > 0)
		{
			if (heroATKInB > 0 && heroDEFInB > 0)
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockBoth");
			}
			else if (heroDEFInB > 0)
			{
				HeroAttackMotion.GetComponent<Animator>().SetTrigger("ShockDefend");
			}
		}
		else
		{
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock");
		}



		// Roll 0..4: a normal hit 4 times in 5, a critical 1 time in 5. Neither hero defense nor
		// heroDEFInB reduces the damage in either case.
		int roll = Random.Range(0, 5);
		if (roll <= 3)
		{
			// The buff is truncated here, not rounded with +0.5 as in the labels. Example:
			// EnemyAtk 10 and buff 4 give 14. A negative total is floored at 0.
			int damage = EnemyAtk + (int)(EnemyATKInB);
			if (damage <= 0)
			{
				damage = 0;
			}
			heroDamNum.text = "" + damage;
			// Nothing in this method floors heroHp, so a large hit can leave it below zero, and
			// the labels below show that value.
			GameManager.instance.heroHp -= damage;
			Invoke("HeroDamLabel", 0f);
			// While blood absorb is active, the monster heals by the full damage, with no cap at
			// EnemyFullHp in this method. Setting enemyHealNum2 after the Invoke calls still
			// works, because EnemyHealLabel2 runs only a second later.
			if(MonsterBloodAbsorb>=1)
			{
				EnemyHp = EnemyHp + damage;
				Invoke("EnemyHealLabel2", 1f);
				enemyHealNum2.text = "" + damage;
				Invoke("HeroBloodAni", 0f);
			}
		}
		else if (roll >= 4)
		{
			CriticalLabel.SetActive(true);
			// A critical adds half the rounded attack again. Example: EnemyAtk 10, buff 4 gives
			// round(7) = 7, so damage = 14 + 7 = 21.
			int criticalBonus = (int)Mathf.Round((EnemyAtk + (int)(EnemyATKInB + 0.5f)) * 0.5f);

			// Unlike the normal hit, the critical total has no floor at 0.
			int damage = EnemyAtk + (int)(EnemyATKInB) + criticalBonus;
			heroDamNum.text = "" + damage;
			GameManager.instance.heroHp -= damage;
			Invoke("HeroDamLabel", 0f);
			if (MonsterBloodAbsorb >= 1)
			{
				EnemyHp = EnemyHp + damage;
				Invoke("EnemyHealLabel2", 1f);
				enemyHealNum2.text = "" + damage;
				Invoke("HeroBloodAni", 0f);
			}
		}

		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;

		// The attack and defense labels are rebuilt from the same base-plus-rounded-buff sums used
		// elsewhere.
		int heroAtk = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		bHeroAtkLabel.text = "" + heroAtk;

		int heroDfn = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		bHeroDfnLabel.text = "" + heroDfn;

		float heroHpFloat = GameManager.instance.heroHp;
		float FullHpFloat = GameManager.instance.FullHp;

		bHeroHpBar.fillAmount = (heroHpFloat * 1) / FullHpFloat;

		// The gauge is emptied after every resolved hit, so FinalSkillTest1 uses its below-10
		// table next turn.
		f_MskillGage = 0f;
	}

}
