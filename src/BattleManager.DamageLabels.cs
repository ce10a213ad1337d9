/*
 * Resolves single battle hits for the hero and the current enemy: each public method computes an
 * integer damage or heal amount from GameManager.instance hero stats, the enemy stat fields and
 * the float buff fields, then applies it to an HP value and writes it into a number label.
 * Afterwards it redraws the level, HP, attack and defence labels and the HP bar fill, and resets a
 * skill gauge. Float buffs are turned into whole points with (int)(x + 0.5f), which rounds halves
 * up for non-negative buffs. Follow-up effects are started with Invoke by method name, so those
 * named methods must exist on this component. Of these methods, only EnemyDamLabel8 checks whether
 * the enemy has died.
 */
using UnityEngine;

public partial class BattleManager : MonoBehaviour 
{
	/// <summary>
	/// The enemy hits the hero. bonusDam below 1 takes the normal branch and anything from 1 up
	/// takes the critical branch, so every value lands in exactly one branch. Both branches floor
	/// damage at zero and apply it to GameManager.instance.heroHp.
	/// </summary>
	public void HeroDamLabel1()
	{
		// Chooses the hero hit animation from the buffs. A positive attack buff shows PowerUpObj
		// and plays ShockBoth when the defence buff is also positive, otherwise ShockAttack. A
		// positive defence buff alone plays ShockDefend, and no positive buff plays plain Shock.
		if (heroATKInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroATKInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockAttack"); 
			}
		} 
		else if (heroDEFInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockDefend"); 
			}
		} else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock"); 
		}

		if(bonusDam < 1)
		{
			// Enemy attack plus its truncated buff is tripled, and hero total defence with the
			// rounded hero defence buff is subtracted. Example: EnemyAtk 10, EnemyATKInB 2.7,
			// totalDef 20, heroDEFInB 1.5 gives 36 - 20 - 2 = 14.
			int Dampoint =  ((EnemyAtk + (int)(EnemyATKInB))*3) - GameManager.instance.totalDef - (int)(heroDEFInB + 0.5f);

			// The floor stops a defence larger than the attack from producing negative damage,
			// which would raise the hero's HP when subtracted below.
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}


			heroDamNum.text = ""+Dampoint;
			// No death check is made here, so heroHp can fall below zero and the HP label will
			// then show a negative value.
			GameManager.instance.heroHp -= Dampoint;
			
			// The HeroDamLabel method is looked up by name, so renaming it silently stops the
			// damage popup.
			Invoke("HeroDamLabel", 0.0f);

			// With MonsterBloodAbsorb at 1 or more, the enemy regains exactly the damage it dealt.
			// EnemyHp is not capped at EnemyFullHp, so 30 of 40 HP plus 14 gives 44.
			if(MonsterBloodAbsorb >= 1)
			{
				
				EnemyHp = EnemyHp + Dampoint;
				
				// The heal popup is scheduled one second out, and its text is filled in right
				// after this call. The text is therefore already set by the time EnemyHealLabel2
				// runs.
				Invoke("EnemyHealLabel2", 1.0f);
				
				enemyHealNum2.text = "" + Dampoint;
				
				Invoke("HeroBloodAni", 0.0f);
			}
		}
		else if(bonusDam >= 1)
		{
			// The critical banner is only switched on here; nothing in this method turns it off
			// again.
			CriticalLabel.SetActive(true);

			// The bonus equals enemy attack plus its buff rounded to nearest, so a critical
			// roughly doubles the attack term before the *3. Example: EnemyAtk 10, EnemyATKInB 2.7
			// gives a bonus of 13. Damage is then (10 + 2 + 13) * 3 - totalDef - rounded
			// heroDEFInB. Note the buff is truncated to 2 inside that sum but rounded to 3 in the
			// bonus.
			int criticalBonus = (int)Mathf.Round((EnemyAtk + (int)(EnemyATKInB + 0.5f)) * 1f);

			// Continuing the example in the comment above, (10 + 2 + 13) * 3 = 75 and 75 - 20 - 2
			// = 53 damage, against 14 for the same stats without a critical.
			int Dampoint =  ((EnemyAtk + (int)(EnemyATKInB) + criticalBonus)*3) - GameManager.instance.totalDef - (int)(heroDEFInB + 0.5f);
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			
			heroDamNum.text = ""+Dampoint;
			GameManager.instance.heroHp -= Dampoint;
			
			Invoke("HeroDamLabel", 0.0f);
			
			if(MonsterBloodAbsorb >= 1)
			{
				
				EnemyHp = EnemyHp + Dampoint;
				
				Invoke("EnemyHealLabel2", 1.0f);
				
				enemyHealNum2.text = "" + Dampoint;
				
				Invoke("HeroBloodAni", 0.0f);
			}
		}

		
		// The hero panel shows stats with the buffs rounded in. totalAtk 15 with heroATKInB 2.5
		// displays 18. A negative buff such as -1.7 truncates toward zero after the 0.5 is added,
		// so it displays as -1.
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		bHeroAtkLabel.text = "" + totalATKPlusB;
		
		int totalDEFPlusB = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		
		bHeroDfnLabel.text = "" + totalDEFPlusB;
		
		
		
		float heroHPbar= GameManager.instance.heroHp;
		float heroHPbarFull = GameManager.instance.FullHp;
		
		// heroHPbar is a float, so the division is done in floating point rather than integer
		// division; 25 of 50 HP gives 0.5.
		bHeroHpBar.fillAmount = (heroHPbar * 1/heroHPbarFull);

		//소울버스트 초기화
		f_MskillGage = 0.0f;
	}
	
	/// <summary>
	/// The hero loses HP equal to the hero's own buffed attack minus the enemy's buffed defence,
	/// floored at zero. This variant has no critical branch and writes to heroDamNum2. Example:
	/// totalAtk 15, heroATKInB 2.4 gives 17; EnemyDfn 5 and EnemyDEFInB 1.5 give 7, so the hero
	/// loses 10.
	/// </summary>
	public void HeroDamLabel2()
	{
		// Uses the same buff-driven animation choice as HeroDamLabel1.
		if (heroATKInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroATKInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockAttack"); 
			}
		} 
		else if (heroDEFInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockDefend"); 
			}
		} else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock"); 
		}

		int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

		int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
		
		if(Dampoint <= 0)
		{
			Dampoint = 0;
		}
		
		heroDamNum2.text = "" + Dampoint;
		GameManager.instance.heroHp -= Dampoint;

		// This uses the second popup, HeroDamLabel22, matching the heroDamNum2 text set above.
		Invoke("HeroDamLabel22", 0.0f);

		// Blood absorb heals the enemy by the damage the hero just took, exactly as in
		// HeroDamLabel1.
		if(MonsterBloodAbsorb >= 1)
		{
			
			EnemyHp = EnemyHp + Dampoint;
			
			Invoke("EnemyHealLabel2", 1.0f);
			
			enemyHealNum2.text = "" + Dampoint;
			
			Invoke("HeroBloodAni", 0.0f);
		}
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		// The inputs have not changed since the start of the method, so this reassignment gives
		// the same value again.
		totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		bHeroAtkLabel.text = "" + totalATKPlusB;
		
		int totalDEFPlusB = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		
		bHeroDfnLabel.text = "" + totalDEFPlusB;
		
		
		float heroHPbar= GameManager.instance.heroHp;
		float heroHPbarFull = GameManager.instance.FullHp;
		
		bHeroHpBar.fillAmount = (heroHPbar * 1/heroHPbarFull);
		
		//소울버스트 초기화
		f_MskillGage = 0.0f;
	}
	
	/// <summary>
	/// Same base formula as HeroDamLabel2 multiplied by 8. It plays the Reflect trigger on
	/// MonsterFinalEffect, and blood absorb does not apply.
	/// </summary>
	public void HeroDamLabelFinal()
	{
		// Uses the same buff-driven animation choice as the other hero damage methods.
		if (heroATKInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroATKInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockAttack"); 
			}
		} 
		else if (heroDEFInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockDefend"); 
			}
		} else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock"); 
		}

		int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		// The multiplication happens before the floor. A base of 10 becomes 80, while a base of -3
		// becomes -24 and is then floored to 0, the same result as flooring first.
		int Dampoint = (totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f)) * 8;
		
		if(Dampoint <= 0)
		{
			Dampoint = 0;
		}
		
		heroDamNum2.text = "" + Dampoint;
		GameManager.instance.heroHp -= Dampoint;
		
		// The trigger is set after heroHp has been reduced, in the same frame as the damage.
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");

		Invoke("HeroDamLabel22", 0.0f);
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		bHeroAtkLabel.text = "" + totalATKPlusB;
		
		int totalDEFPlusB = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		
		bHeroDfnLabel.text = "" + totalDEFPlusB;
		
		
		float heroHPbar= GameManager.instance.heroHp;
		float heroHPbarFull = GameManager.instance.FullHp;
		
		bHeroHpBar.fillAmount = (heroHPbar * 1/heroHPbarFull);
		
		//소울버스트 초기화
		f_MskillGage = 0.0f;
	}
	
	/// <summary>
	/// The hero takes five times its own buffed attack, and enemy defence plays no part. It also
	/// plays Reflect and has no blood absorb.
	/// </summary>
	public void HeroDamLabelFinal2()
	{
		// Uses the same buff-driven animation choice as the other hero damage methods.
		if (heroATKInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroATKInB > 0) {
				PowerUpObj.SetActive (true);
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockAttack"); 
			}
		} 
		else if (heroDEFInB > 0) {
			if (heroATKInB > 0 && heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockBoth"); 
			} else if (heroDEFInB > 0) {
				HeroAttackMotion.GetComponent<Animator> ().SetTrigger ("ShockDefend"); 
			}
		} else {
			HeroAttackMotion.GetComponent<Animator>().SetTrigger("Shock"); 
		}
		
		// The sum is already a whole number, so Mathf.Round and the +0.5 cast both return it
		// unchanged. For example, 17 stays 17 and Dampoint becomes 85.
		float totalATKFloat = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		float totalATKPlusR = Mathf.Round(totalATKFloat);
		int totalATKPlusC = (int)(totalATKPlusR + 0.5f);
		
		int Dampoint = totalATKPlusC * 5;

		// Damage can only be negative here if the buffed attack total is itself negative.
		if(Dampoint <= 0)
		{
			Dampoint = 0;
		}

		
		heroDamNum2.text = "" + Dampoint;
		GameManager.instance.heroHp -= Dampoint;
		
		MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");

		Invoke("HeroDamLabel22", 0.0f);
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		bHeroAtkLabel.text = "" + totalATKPlusB;
		
		int totalDEFPlusB = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		
		bHeroDfnLabel.text = "" + totalDEFPlusB;
		
		
		float heroHPbar = GameManager.instance.heroHp;
		float heroHPbarFull = GameManager.instance.FullHp;
		
		bHeroHpBar.fillAmount = (heroHPbar * 1/heroHPbarFull);
		
		//소울버스트 초기화
		f_MskillGage = 0.0f;
	}
	
	/// <summary>
	/// Restores the hero to full HP by adding the missing amount. heroHp 12 of FullHp 50 heals 38
	/// and shows 38.
	/// </summary>
	public void HeroHealLabel1()
	{


		int Healpoint =  (GameManager.instance.FullHp - GameManager.instance.heroHp);
		
		// If heroHp is already above FullHp the difference is negative. The floor then leaves
		// heroHp as it is instead of lowering it.
		if(Healpoint <= 0)
		{
			Healpoint = 0;
		}
		
		heroFinalHealNum.text = "" + Healpoint;
		GameManager.instance.heroHp += Healpoint;
		
		// Healing uses its own popup, HeroFinalHealLabel, and heroFinalHealNum.
		Invoke("HeroFinalHealLabel", 0.0f);
		
		bHeroLvLabel.text = "" + GameManager.instance.heroLv;
		bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
		
		bHeroAtkLabel.text = "" + totalATKPlusB;
		
		int totalDEFPlusB = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
		
		bHeroDfnLabel.text = "" + totalDEFPlusB;
		
		
		float heroHPbar= GameManager.instance.heroHp;
		float heroHPbarFull = GameManager.instance.FullHp;
		
		bHeroHpBar.fillAmount = (heroHPbar * 1/heroHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		// Unlike the hero damage methods, this resets f_skillGage and its bar rather than
		// f_MskillGage. The bar reads 0 as long as f_Full_skillGage is nonzero.
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
	}
	
	/// <summary>
	/// The hero hits the enemy in popup slot 1 and plays Shock on the current enemy. Only bonusDam
	/// 0 (normal) and 1 (critical) deal damage; any other value skips the damage but still redraws
	/// the panel and shows enemyDam1.
	/// </summary>
	public void EnemyDamLabel1()
	{
		// EnemyListNum must be a valid index into EnemyNumB, or this line throws before any damage
		// is applied.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock"); 

		// Exact equality is tested here, whereas HeroDamLabel1 uses < 1 and >= 1. A bonusDam of 2
		// is a critical there but does nothing here.
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			// Example: buffed attack 17 against EnemyDfn 5 plus a rounded buff of 2 deals 10.
			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			// The cancel runs before the floor and forces zero damage whatever the stats. The
			// AtkCancel trigger plays on every such hit.
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum1.text = "" + Dampoint;
			// EnemyHp may drop below zero here, because this method does not check for death.
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			// The critical bonus is half the buffed attack passed through Mathf.Round, which
			// rounds .5 to the nearest even number. An attack of 17 gives 8.5 → 8, and 15 gives
			// 7.5 → 8.
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			// With attack 17 and bonus 8, the total of 25 against a defence total of 7 deals 18.
			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum1.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		
		// The enemy panel shows attack and defence with their buffs rounded in, the same way the
		// hero panel does.
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		// The float conversion keeps this a fractional ratio; 12 of 40 HP fills 0.3.
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		// The slot object is activated last, after its number text and EnemyHp are already
		// updated.
		enemyDam1.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel1, writing to slot 2. It plays no Shock trigger on the
	/// enemy.
	/// </summary>
	public void EnemyDamLabel2()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum2.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum2.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam2.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel1, writing to slot 3, and like slot 1 it plays the Shock
	/// trigger.
	/// </summary>
	public void EnemyDamLabel3()
	{
		// EnemyListNum must index a valid EnemyNumB entry.
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock"); 

		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum3.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum3.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam3.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel2, writing to slot 4, with no Shock trigger.
	/// </summary>
	public void EnemyDamLabel4()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum4.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum4.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam4.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel2, writing to slot 5, with no Shock trigger.
	/// </summary>
	public void EnemyDamLabel5()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum5.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum5.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam5.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel2, writing to slot 6, with no Shock trigger.
	/// </summary>
	public void EnemyDamLabel6()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum6.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum6.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam6.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as EnemyDamLabel2, writing to slot 7, with no Shock trigger.
	/// </summary>
	public void EnemyDamLabel7()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum7.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum7.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam7.SetActive(true);
	}
	
	/// <summary>
	/// Same calculation as the other slots, writing to slot 8. It is also the only enemy damage
	/// method here that ends the fight.
	/// </summary>
	public void EnemyDamLabel8()
	{
		if(bonusDam == 0)
		{
			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum8.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);

			int totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;

			int Dampoint = totalATKPlusB - EnemyDfn - (int)(EnemyDEFInB + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum8.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam8.SetActive(true);

		// The death check runs after the panel is redrawn, so a killing blow first shows zero or
		// negative HP. Then Dead plays and ResultGame runs 1.2 seconds later.
		if(EnemyHp <= 0)
		{
			EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			Invoke("ResultGame", 1.2f);
		}



	}





	/// <summary>
	/// A slot 1 hit that ignores enemy defence: damage is the buffed attack, or 1.5 times it on a
	/// critical. Cancel, the zero floor and the panel redraw work as in EnemyDamLabel1.
	/// </summary>
	public void EnemyDamLabel2_1()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock"); 


		if(bonusDam == 0)
		{
			float totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			// The input is already whole, so rounding and the +0.5 cast keep it unchanged; 17
			// deals 17.
			float totalATKPlusR = Mathf.Round(totalATKPlusB);
			
			int Dampoint = (int)(totalATKPlusR + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum1.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			float totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			// Mathf.Round sends .5 to the even neighbour. A critical from 17 is 25.5 → 26, while
			// one from 15 is 22.5 → 22. The +0.5 cast that follows does not change the rounded
			// value.
			float totalATKPlusR = Mathf.Round(totalATKPlusB + totalATKPlusB * 0.5f);
						
			int Dampoint = (int)(totalATKPlusR + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum1.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}

		
		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam1.SetActive(true);
	}
	
	/// <summary>
	/// Same defence-ignoring calculation as EnemyDamLabel2_1, writing to slot 2. This one also
	/// plays Shock on the enemy.
	/// </summary>
	public void EnemyDamLabel2_2()
	{
		EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock"); 

		if(bonusDam == 0)
		{
			float totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			float totalATKPlusR = Mathf.Round(totalATKPlusB);
			
			int Dampoint = (int)(totalATKPlusR + 0.5f);

			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}

			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum2.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		else if(bonusDam == 1)
		{
			float totalATKPlusB = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
			// As in EnemyDamLabel2_1, a buffed attack of 17 gives a critical of 26.
			float totalATKPlusR = Mathf.Round(totalATKPlusB + totalATKPlusB * 0.5f);
						
			int Dampoint = (int)(totalATKPlusR + 0.5f);
			
			if(MonsterAtkCancel >= 1)
			{
				Dampoint = 0;
				MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
			}
			
			
			if(Dampoint <= 0)
			{
				Dampoint = 0;
			}
			
			enemyDamNum2.text = "" + Dampoint;
			EnemyHp = EnemyHp - Dampoint;
		}
		
		bMLvLabel.text = "" + EnemyLv;
		bMHpLabel.text = EnemyHp + " / " + EnemyFullHp;
		
		int totalDEFPlus = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
		
		bMDfnLabel.text = "" + totalDEFPlus;
		
		int totalATKPlus = EnemyAtk + (int)(EnemyATKInB + 0.5f);
		
		bMAtkLabel.text = "" + totalATKPlus;
		
		float monsterHPbar= EnemyHp;
		float monsterHPbarFull = EnemyFullHp;
		
		bMHpBar.fillAmount = (monsterHPbar * 1/monsterHPbarFull);
		
		//소울버스트 초기화
		f_skillGage = 0.0f;
		f_skillBar.fillAmount = (f_skillGage * 1/f_Full_skillGage);
		
		enemyDam2.SetActive(true);
	}
}
