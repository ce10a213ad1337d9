/*
 * Resolves the rock-scissors-paper round of a battle and the hits that follow it, as part of
 * BattleManager. In the cases they handle, the choice methods hide the choice UI, play a win, lose
 * or draw animation and, after a delay set with Invoke, either hand over to ChamChamCham (or
 * TutoCham) with ChamNum set, or on a draw call one of the *DrawResult wrappers, which call
 * DrawResult. DrawResult applies the hero's action chosen by AttackType, updates enemy HP, labels
 * and both skill gauges, then either ends the fight or lets DrawEnemyAttack schedule the enemy's
 * reply. EnemyAttack and HeroRockAttack each resolve one hit and schedule FirstRSP for the next
 * round. All steps share the component's fields and GameManager.instance, and every delayed call
 * here is found by its method name string.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System;

public partial class BattleManager : MonoBehaviour
{
    /// <summary>
    /// Handles the hero throwing rock (HeroRSPNum 0). Outside the tutorial, DialogBattleNum fixes
    /// the outcome: 0 or 3 draw, 1 or 4 win, 2 or 5 lose, and 6 picks at random. Values outside 0–6
    /// only reset the choice UI and schedule nothing.
    /// </summary>
    public void RockChoice()
    {
        RSPOn = 0;
        RSPTime_Delay = 10f;
        // Swaps the choice panel for the result object BattleR, whose Animator plays the throw.
        // The two other choice methods make the same swap.
        Rsp.SetActive (false);
        BattleR.SetActive (true);
        HeroRSPNum = 0;
        if (GameManager.instance.tutorialNum == 0) {
            // Random.Range with int arguments excludes the upper bound, so EnemyRSPNum is 0 to 9.
            // In this method it is read only in the DialogBattleNum 6 branch.
            EnemyRSPNum = UnityEngine.Random.Range (0, 10);
            if (DialogBattleNum == 0 || DialogBattleNum == 3) {
                // On a draw, StillPower runs at 0.9 s and RockDrawResult at 1.0 s, so the round
                // resolves through DrawResult just after StillPower.
                Invoke ("StillPower", 0.9f);
                BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
                Invoke ("RockDrawResult", 1.0f);
            } else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
                BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
                // ChamNum records the throw's outcome for the delayed ChamChamCham call: 0 after a
                // win, 1 after a loss.
                ChamNum = 0;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
                BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
                ChamNum = 1;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 6) {
                // With ten equally likely values, 0–3 gives a draw (40%), 4–6 a win (30%) and 7–9
                // a loss (30%). Across the three choice methods these bands behave as an enemy
                // rock, scissors and paper.
                if (EnemyRSPNum <= 3) {
                    Invoke ("StillPower", 0.9f);
                    BattleR.GetComponent<Animator> ().SetTrigger ("RockDraw");
                    Invoke ("RockDrawResult", 1.0f);
                } else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
                    ChamNum = 0;
                    Invoke ("ChamChamCham", 1.5f);
                } else if (EnemyRSPNum >= 7) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("RockLose");
                    ChamNum = 1;
                    Invoke ("ChamChamCham", 1.5f);
                }
            }
        } else if (GameManager.instance.tutorialNum == 1) {
            // In tutorial step 1 rock always wins. tutoChoiceNum is set back to 0 so the next
            // scissors choice takes its scripted losing path.
            tutoLabel [0].SetActive (false);
            tutoObj [7].SetActive (false);
            BattleR.GetComponent<Animator> ().SetTrigger ("RockWin");
            ChamNum = 0;
            // TutoCham stands in for ChamChamCham in the tutorial, with the same 1.5 s delay.
            Invoke ("TutoCham", 1.5f);
            tutoChoiceNum = 0;
        }
    }
	//가위
    public void SissorChoice()
    {
        // Scissors (HeroRSPNum 1) uses the same DialogBattleNum table as rock, shifted by one
        // hand: 0 or 3 lose, 1 or 4 draw, 2 or 5 win.
        RSPOn = 0;
        RSPTime_Delay = 10f;
        Rsp.SetActive (false);
        BattleR.SetActive (true);
        HeroRSPNum = 1;
        if (GameManager.instance.tutorialNum == 0) {
            EnemyRSPNum = UnityEngine.Random.Range (0, 10);
            if (DialogBattleNum == 0 || DialogBattleNum == 3) {
                BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
                ChamNum = 1;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
                Invoke ("StillPower", 0.9f);
                BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
                Invoke ("SissorDrawResult", 1.0f);
            } else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
                BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
                ChamNum = 0;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 6) {
                // Same random bands as RockChoice: 0–3 lose, 4–6 draw, 7–9 win.
                if (EnemyRSPNum <= 3) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
                    ChamNum = 1;
                    Invoke ("ChamChamCham", 1.5f);
                } else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
                    Invoke ("StillPower", 0.9f);
                    BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
                    Invoke ("SissorDrawResult", 1.0f);
                } else if (EnemyRSPNum >= 7) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("SissorWin");
                    ChamNum = 0;
                    Invoke ("ChamChamCham", 1.5f);
                }
            }
        } else if (GameManager.instance.tutorialNum == 1) {
            // The tutorial drives scissors twice. At tutoChoiceNum 0 it loses and advances to 1.
            // At 2, which PaperChoice sets, it draws and advances to 3. Any other value does
            // nothing beyond the reset above.
            if (tutoChoiceNum == 0) {
                EnemyRSPNum = 0;
                tutoLabel [4].SetActive (false);
                tutoObj [8].SetActive (false);
                BattleR.GetComponent<Animator> ().SetTrigger ("SissorLose");
                ChamNum = 1;
                Invoke ("TutoCham", 1.5f);
				tutoChoiceNum++;
            } else if (tutoChoiceNum == 2) {
                tutoLabel [11].SetActive (false);
                tutoObj [8].SetActive (false);
                Invoke ("StillPower", 0.9f);
                BattleR.GetComponent<Animator> ().SetTrigger ("SissorDraw");
                Invoke ("SissorDrawResult", 1.0f);
				tutoChoiceNum++;
            }
        }
    }
	//보
    public void PaperChoice()
    {
        // Paper (HeroRSPNum 2): 0 or 3 win, 1 or 4 lose, 2 or 5 draw. For 6, the bands 0–3, 4–6
        // and 7–9 give win, lose and draw.
        RSPOn = 0;
        RSPTime_Delay = 10f;
        Rsp.SetActive (false);
        BattleR.SetActive (true);
        HeroRSPNum = 2;
        if (GameManager.instance.tutorialNum == 0) {
            EnemyRSPNum = UnityEngine.Random.Range (0, 10);
            if (DialogBattleNum == 0 || DialogBattleNum == 3) {
                BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
                ChamNum = 0;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 1 || DialogBattleNum == 4) {
                BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
                ChamNum = 1;
                Invoke ("ChamChamCham", 1.5f);
            } else if (DialogBattleNum == 2 || DialogBattleNum == 5) {
                Invoke ("StillPower", 0.9f);
                BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
                Invoke ("PaperDrawResult", 1.0f);
            } else if (DialogBattleNum == 6) {
                if (EnemyRSPNum <= 3) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("PaperWin");
                    ChamNum = 0;
                    Invoke ("ChamChamCham", 1.5f);
                } else if (EnemyRSPNum == 4 || EnemyRSPNum == 5 || EnemyRSPNum == 6) {
                    BattleR.GetComponent<Animator> ().SetTrigger ("PaperLose");
                    ChamNum = 1;
                    Invoke ("ChamChamCham", 1.5f);
                } else if (EnemyRSPNum >= 7) {
                    Invoke ("StillPower", 0.9f);
                    BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
                    Invoke ("PaperDrawResult", 1.0f);
                }
            }
        } else if (GameManager.instance.tutorialNum == 1) {
            // In the tutorial paper always draws. It sets tutoChoiceNum to 2, the state that the
            // second scripted branch of SissorChoice waits for.
            tutoLabel [9].SetActive (false);
            tutoObj [9].SetActive (false);
            Invoke ("StillPower", 0.9f);
            BattleR.GetComponent<Animator> ().SetTrigger ("PaperDraw");
            Invoke ("PaperDrawResult", 1.0f);
            tutoChoiceNum = 2;
        }
    }

     /// <summary>
     /// Resolves one enemy hit on the hero. It plays the attack and a hero reaction chosen by the
     /// hero's battle buffs, subtracts damage from GameManager.instance.heroHp, refreshes the
     /// hero's labels, fills both skill gauges and schedules FirstRSP 1.2 s later for the next
     /// round. DrawEnemyAttack reaches it through Invoke.
     /// </summary>
     public void EnemyAttack()
    {
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Attack");
        // The reaction trigger depends on which buffs are positive: both gives ShockBoth, attack
        // only gives ShockAttack, defense only gives ShockDefend, and neither gives Shock.
        // PowerUpObj is shown only when the attack buff is positive.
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
        if (bonusDam < 1)
        {
            // Buffs are truncated here, unlike the rounded values on the labels below. With
            // EnemyAtk 10, EnemyATKInB 2.7, totalDef 5 and heroDEFInB 1.9, the hit is 10 + 2 − 5 −
            // 1 = 6, while the hero's defense label shows 5 + 2 = 7.
            int damage = EnemyAtk + (int)EnemyATKInB- GameManager.instance.totalDef - (int)heroDEFInB;
            // Damage is floored at 0, so a high defense never adds HP through this subtraction.
            // heroHp itself is not clamped at 0 here.
            if (damage <= 0)
            {
                damage = 0;
            }
            heroDamNum.text = "" + damage;
            Invoke("HeroDamLabel", 0.6f);
            // With blood absorb active the enemy regains the full damage dealt, and the heal label
            // appears after 1 s.
            if (MonsterBloodAbsorb >= 1)
            {
                EnemyHp = EnemyHp + damage;
                Invoke("EnemyHealLabel2", 1f);
                enemyHealNum2.text = "" + damage;
                Invoke("HeroBloodAni", 0);
            }
            // heroHp lives on GameManager.instance, and the labels below read it back from there.
            GameManager.instance.heroHp -= damage;
        }
        else if (bonusDam >= 1)
        {
            // A critical adds the enemy's rounded attack once more. With the numbers above,
            // criticalBonus = 10 + 3 = 13 and damage = 10 + 2 + 13 - 5 - 1 = 19.
            int criticalBonus = (int)Mathf.Round(EnemyAtk + (int)(EnemyATKInB + 0.5f));
            int damage = EnemyAtk + (int)EnemyATKInB + criticalBonus - GameManager.instance.totalDef- (int)heroDEFInB;
            CriticalLabel.SetActive(true);
            if (damage <= 0)
            {
                damage = 0;
            }
            heroDamNum.text = "" + damage;
            Invoke("HeroDamLabel", 0.6f);
            if (MonsterBloodAbsorb >= 1)
            {
                EnemyHp = EnemyHp + damage;
                Invoke("EnemyHealLabel2", 1f);
                enemyHealNum2.text = "" + damage;
                Invoke("HeroBloodAni", 0);
            }
            GameManager.instance.heroHp -= damage;
        }
        bHeroLvLabel.text = "" + GameManager.instance.heroLv;
        bHeroHpLabel.text = "" + GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
        // Displayed totals round positive buffs to the nearest whole number by adding 0.5 before
        // the int cast, so 2.5 shows as 3 and 2.4 as 2.
        int HeroAtkTtl = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
        bHeroAtkLabel.text = "" + HeroAtkTtl;
        int HeroDfnTtl = GameManager.instance.totalDef + (int)(heroDEFInB + 0.5f);
        bHeroDfnLabel.text = "" + HeroDfnTtl;
        // Multiplying by 1f forces float division, so 45 of 60 HP gives 0.75 instead of 0.
        bHeroHpBar.fillAmount = GameManager.instance.heroHp * 1f / GameManager.instance.FullHp;
		
		// Gauge gain depends on the game mode. Mode 1 adds 1 to f_skillGage and 2 to f_MskillGage,
		// mode 2 doubles both, and other modes add nothing. The caps of 8 and 10 are applied
		// afterward.
		if (MainScene.instance.gameModeNum == 1) {
			f_skillGage += 1f;
		} else if (MainScene.instance.gameModeNum == 2) {
			f_skillGage += 2f;
		}
        if (f_skillGage >= 8f)
        {
            f_skillGage = 8f;
        }
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
		if (MainScene.instance.gameModeNum == 1) {
			f_MskillGage += 2f;
		} else if (MainScene.instance.gameModeNum == 2) {
			f_MskillGage += 4f;
		}
        // Capping by assigning exactly 10f is what lets DrawEnemyAttack test the gauge with ==
        // 10f.
        if (f_MskillGage >= 10f)
        {
            f_MskillGage = 10f;
        }
        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;
        // FirstRSP starts the next round at 1.2 s, after the damage label at 0.6 s.
        Invoke("FirstRSP", 1.2f);
    }
    /// <summary>
    /// Chooses the enemy's reply after a drawn round and schedules it 1 s later via Invoke:
    /// EnemyAttack, MonsterAttackUp, MonsterDefend or MonsterFChoice. The choice depends on whether
    /// the enemy's base attack exceeds totalDef, whether f_MskillGage is full at 10, and whether
    /// the enemy already has any battle buff. The branches for HP at or above half and below half
    /// apply the same rules.
    /// </summary>
    public void DrawEnemyAttack()
    {
        if (EnemyHp >= EnemyFullHp / 2)
        {
            // When the enemy's base attack cannot exceed totalDef, it never defends. Without any
            // buff it always powers up. With a buff it attacks, except that a full gauge turns
            // rolls 0 and 1 of 0–2 into MonsterFChoice.
            if (EnemyAtk <= GameManager.instance.totalDef)
            {
                if (f_MskillGage == 10f)
                {
                    if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                    {
                        int roll = UnityEngine.Random.Range(0, 3);
                        if (roll < 2)
                        {
                            Invoke("MonsterFChoice", 1f);
                        }
                        else if (roll >= 2)
                        {
                            Invoke("EnemyAttack", 1f);
                        }
                    }
                }
                else if (f_MskillGage < 10f)
                {
                    if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
            }
            else if (f_MskillGage == 10f)
            {
                // Here E_AttackType is 0–6: 0–3 gives MonsterFChoice (4 in 7), 4 MonsterDefend, 5
                // MonsterAttackUp and 6 EnemyAttack. The roll is kept in the field E_AttackType.
                E_AttackType = UnityEngine.Random.Range(0, 7);
                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                {
                    if (E_AttackType <= 3)
                    {
                        Invoke("MonsterFChoice", 1f);
                    }
                    else if (E_AttackType == 4)
                    {
                        Invoke("MonsterDefend", 1f);
                    }
                    else if (E_AttackType == 5)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (E_AttackType >= 6)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                {
                    int roll = UnityEngine.Random.Range(0, 3);
                    if (roll < 2)
                    {
                        Invoke("MonsterFChoice", 1f);
                    }
                    else if (roll >= 2)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
            }
            else if (f_MskillGage < 10f)
            {
                // Without a full gauge the roll is 0–5 and MonsterFChoice is not offered: 0–3
                // attacks (4 in 6), 4 defends and 5 powers up. An enemy that already has a buff
                // always attacks.
                E_AttackType = UnityEngine.Random.Range(0, 6);
                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                {
                    if (E_AttackType <= 3)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                    else if (E_AttackType == 4)
                    {
                        Invoke("MonsterDefend", 1f);
                    }
                    else if (E_AttackType >= 5)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                }
                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                {
                    Invoke("EnemyAttack", 1f);
                }
            }
        }
        else if (EnemyHp < EnemyFullHp / 2)
        {
            // Same decision table as the branch for HP at or above half.
            if (EnemyAtk <= GameManager.instance.totalDef)
            {
                if (f_MskillGage == 10f)
                {
                    if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                    {
                        int roll = UnityEngine.Random.Range(0, 3);
                        if (roll < 2)
                        {
                            Invoke("MonsterFChoice", 1f);
                        }
                        else if (roll >= 2)
                        {
                            Invoke("EnemyAttack", 1f);
                        }
                    }
                }
                else if (f_MskillGage < 10f)
                {
                    if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
            }
            else if (f_MskillGage == 10f)
            {
                E_AttackType = UnityEngine.Random.Range(0, 7);
                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                {
                    if (E_AttackType <= 3)
                    {
                        Invoke("MonsterFChoice", 1f);
                    }
                    else if (E_AttackType == 4)
                    {
                        Invoke("MonsterDefend", 1f);
                    }
                    else if (E_AttackType == 5)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                    else if (E_AttackType >= 6)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                {
                    int roll = UnityEngine.Random.Range(0, 3);
                    if (roll < 2)
                    {
                        Invoke("MonsterFChoice", 1f);
                    }
                    else if (roll >= 2)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                }
            }
            else if (f_MskillGage < 10f)
            {
                E_AttackType = UnityEngine.Random.Range(0, 6);
                if (EnemyDEFInB == 0 && EnemyATKInB == 0)
                {
                    if (E_AttackType <= 3)
                    {
                        Invoke("EnemyAttack", 1f);
                    }
                    else if (E_AttackType == 4)
                    {
                        Invoke("MonsterDefend", 1f);
                    }
                    else if (E_AttackType >= 5)
                    {
                        Invoke("MonsterAttackUp", 1f);
                    }
                }
                else if (EnemyDEFInB > 0 || EnemyATKInB > 0)
                {
                    Invoke("EnemyAttack", 1f);
                }
            }
        }
    }
    /// <summary>
    /// Resolves the hero's action once a draw animation ends, as chosen by AttackType. 0 is a plain
    /// rock strike followed by the enemy's turn, 1 is one of six hero skills picked by
    /// heroDialogNum, and 2 is the final skill with a rune shown. The three *DrawResult wrappers
    /// call it, and AttackType values other than 0–2 do nothing.
    /// </summary>
    public void DrawResult()
    {
        if (AttackType == 0)
        { 
            HeroAttackMotion.GetComponent<Animator>().SetTrigger("Rock");
            EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
            if (bonusDam == 0)
            {
                // For example, totalAtk 12 and heroATKInB 2.6 give 12 + 3 = 15. Against EnemyDfn 6
                // and EnemyDEFInB 1.2, the hit is 15 − 6 − 1 = 8.
                int HeroAtkTtl = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
                int EDmg = HeroAtkTtl - EnemyDfn -(int)(EnemyDEFInB+0.5f);
                // An active attack cancel zeroes the hit and plays its effect before the floor at
                // 0 is applied.
                if (MonsterAtkCancel >= 1)
                {
                    EDmg = 0;
                    MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
                }
                if (EDmg <= 0)
                {
                    EDmg = 0;
                }
                // Reflect only plays its effect and schedules HeroDamLabel2 at 1.2 s. Nothing in
                // this method changes the hero's HP for it.
                if (MonsterReflect >= 1)
                {
                    Invoke("HeroDamLabel2", 1.2f);
                    MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
                }
                enemyDamNum.text = "" + EDmg;
                EnemyHp = EnemyHp - EDmg;
                bMLvLabel.text = "" + EnemyLv;
                bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
                int EnemyDfnTtl = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
                bMDfnLabel.text = "" + EnemyDfnTtl;
                int EnemyAtkTtl = EnemyAtk + (int)(EnemyATKInB + 0.5f);
                bMAtkLabel.text = "" + EnemyAtkTtl;
                bMHpBar.fillAmount = EnemyHp * 1f / EnemyFullHp;
            }
            else if (bonusDam == 1)
            {
                // A critical adds half the hero's total, rounded by Mathf.Round, which sends .5 to
                // the even number. A total of 15 gives 7.5 → 8, so HeroAtkTtl is 23 and against
                // the same defense the hit is 23 − 6 − 1 = 16.
                int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);
                int HeroAtkTtl = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;
				int EDmg = HeroAtkTtl - EnemyDfn -(int)(EnemyDEFInB + 0.5f);
                if (MonsterAtkCancel >= 1)
                {
                    EDmg = 0;
                    MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
                }
                if (EDmg <= 0)
                {
                    EDmg = 0;
                }
                if (MonsterReflect >= 1)
                {
                    Invoke("HeroDamLabel2", 1.2f);
                    MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
                }
                enemyDamNum.text = "" + EDmg;
                EnemyHp = EnemyHp - EDmg;
                bMLvLabel.text = "" + EnemyLv;
                bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
                int EnemyDfnTtl = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
                bMDfnLabel.text = "" + EnemyDfnTtl;
                int EnemyAtkTtl = EnemyAtk + (int)(EnemyATKInB + 0.5f);
                bMAtkLabel.text = "" + EnemyAtkTtl;
                bMHpBar.fillAmount = EnemyHp * 1f / EnemyFullHp;
            }
			// A drawn rock strike fills f_MskillGage by 2 or 4 and f_skillGage by 0.5 or 1,
			// depending on game mode. This runs even if bonusDam was neither 0 nor 1 and no damage
			// was dealt.
			if (MainScene.instance.gameModeNum == 1) {
				f_MskillGage += 2f;
			} else if (MainScene.instance.gameModeNum == 2) {
				f_MskillGage += 4f;
			}
            if (f_MskillGage >= 10f)
            {
                f_MskillGage = 10f;
            }
            f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;
            if (MainScene.instance.gameModeNum == 1) {
                f_skillGage += 0.5f;
            } else if (MainScene.instance.gameModeNum == 2) {
                f_skillGage += 1f;
            }
            if (f_skillGage >= 8f)
            {
                f_skillGage = 8f;
            }
            f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
            Invoke("EnemyDamLabel", 0.6f);
            // A dead enemy gets the death trigger, and ResultGame is scheduled 1.2 s later.
            // Otherwise DrawEnemyAttack runs at once and schedules the enemy's reply 1 s later.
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
        else if (AttackType == 1)
        {
            // Skills run through Invoke with zero delay. A heroDialogNum outside 0–5 starts none.
            if (heroDialogNum == 0)
            {
                Invoke("HeroSpearAttack", 0f);
            }
            else if (heroDialogNum == 1)
            {
                Invoke("HeroDefend", 0f);
            }
            else if (heroDialogNum == 2)
            {
                Invoke("HeroBeamAtk", 0f);
            }
            else if (heroDialogNum == 3)
            {
                Invoke("HeroAttack2", 0f);
            }
            else if (heroDialogNum == 4)
            {
                Invoke("HeroHealMasic", 0f);
            }
            else if (heroDialogNum == 5)
            {
                Invoke("HeroBloodAtk", 0f);
            }
        }
        else if (AttackType == 2)
        {
            // The final skill first hides all five runes. Outside the tutorial, with
            // finalSkillTypeNum 0 to 2, it then shows one at random, each with a 1 in 5 chance. In
            // tutorial step 1 it always shows rune 0.
            finalSkill.SetActive(true);
            FNSOn2 = 1;
            runeRand[0].SetActive(false);
            runeRand[1].SetActive(false);
            runeRand[2].SetActive(false);
            runeRand[3].SetActive(false);
            runeRand[4].SetActive(false);
            if (GameManager.instance.tutorialNum == 0)
            {
                // The three finalSkillTypeNum branches draw the rune the same way. Any other value
                // leaves every rune hidden.
                if (finalSkillTypeNum == 0)
                {
                    int roll = UnityEngine.Random.Range(0, 5);
                    if (roll == 0)
                    {
                        runeRand[0].SetActive(true);
                    }
                    else if (roll == 1)
                    {
                        runeRand[1].SetActive(true);
                    }
                    else if (roll == 2)
                    {
                        runeRand[2].SetActive(true);
                    }
                    else if (roll == 3)
                    {
                        runeRand[3].SetActive(true);
                    }
                    else if (roll >= 4)
                    {
                        runeRand[4].SetActive(true);
                    }
                }
                else if (finalSkillTypeNum == 1)
                {
                    int roll = UnityEngine.Random.Range(0, 5);
                    if (roll == 0)
                    {
                        runeRand[0].SetActive(true);
                    }
                    else if (roll == 1)
                    {
                        runeRand[1].SetActive(true);
                    }
                    else if (roll == 2)
                    {
                        runeRand[2].SetActive(true);
                    }
                    else if (roll == 3)
                    {
                        runeRand[3].SetActive(true);
                    }
                    else if (roll >= 4)
                    {
                        runeRand[4].SetActive(true);
                    }
                }
                else if (finalSkillTypeNum == 2)
                {
                    int roll = UnityEngine.Random.Range(0, 5);
                    if (roll == 0)
                    {
                        runeRand[0].SetActive(true);
                    }
                    else if (roll == 1)
                    {
                        runeRand[1].SetActive(true);
                    }
                    else if (roll == 2)
                    {
                        runeRand[2].SetActive(true);
                    }
                    else if (roll == 3)
                    {
                        runeRand[3].SetActive(true);
                    }
                    else if (roll >= 4)
                    {
                        runeRand[4].SetActive(true);
                    }
                }
            }
            if (GameManager.instance.tutorialNum == 1)
            {
                tutoLabel[12].SetActive(true);
                runeRand[0].SetActive(true);
                tutoObj[15].SetActive(true);
            }
        }
    }
    /// <summary>
    /// RockDrawResult, SissorDrawResult and PaperDrawResult are the Invoke targets named by the
    /// choice methods. Invoke finds methods by string, so renaming one breaks its delayed call
    /// without a compile error.
    /// </summary>
    public void RockDrawResult()
    {
        DrawResult();
    }
    public void SissorDrawResult()
    {
        DrawResult();
    }
    public void PaperDrawResult()
    {
        DrawResult();
    }

    /// <summary>
    /// Deals the same rock strike, damage rules and gauge gains as DrawResult with AttackType 0,
    /// but a surviving enemy gets no turn. Instead FirstRSP is scheduled 1.2 s later to start the
    /// next throw.
    /// </summary>
    public void HeroRockAttack()
    {
        HeroAttackMotion.GetComponent<Animator>().SetTrigger("Rock");
        EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Shock");
        if (bonusDam == 0)
        {
            int HeroAtkTtl = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f);
            int EDmg = HeroAtkTtl - EnemyDfn -(int)(EnemyDEFInB + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                EDmg = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (EDmg <= 0)
            {
                EDmg = 0;
            }
            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }
            enemyDamNum.text = "" + EDmg;
            EnemyHp = EnemyHp - EDmg;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
            int EnemyDfnTtl = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + EnemyDfnTtl;
            int EnemyAtkTtl = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + EnemyAtkTtl;
            bMHpBar.fillAmount = EnemyHp * 1f / EnemyFullHp;
        }
        else if (bonusDam == 1)
        {
            int bonusAtk = (int)Mathf.Round((GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f)) * 0.5f);
            int HeroAtkTtl = GameManager.instance.totalAtk + (int)(heroATKInB + 0.5f) + bonusAtk;
            int EDmg = HeroAtkTtl - EnemyDfn -(int)(EnemyDEFInB + 0.5f);
            if (MonsterAtkCancel >= 1)
            {
                EDmg = 0;
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("AtkCancel");
            }
            if (EDmg <= 0)
            {
                EDmg = 0;
            }
            if (MonsterReflect >= 1)
            {
                Invoke("HeroDamLabel2", 1.2f);
                MonsterFinalEffect.GetComponent<Animator>().SetTrigger("Reflect");
            }
            enemyDamNum.text = "" + EDmg;
            EnemyHp = EnemyHp - EDmg;
            bMLvLabel.text = "" + EnemyLv;
            bMHpLabel.text = "" + EnemyHp + " / " + EnemyFullHp;
            int EnemyDfnTtl = EnemyDfn + (int)(EnemyDEFInB + 0.5f);
            bMDfnLabel.text = "" + EnemyDfnTtl;
            int EnemyAtkTtl = EnemyAtk + (int)(EnemyATKInB + 0.5f);
            bMAtkLabel.text = "" + EnemyAtkTtl;
            bMHpBar.fillAmount = EnemyHp * 1f / EnemyFullHp;
        }
		if (MainScene.instance.gameModeNum == 1) {
			f_MskillGage += 2f;
		} else if (MainScene.instance.gameModeNum == 2) {
			f_MskillGage += 4f;
		}
        if (f_MskillGage >= 10f)
        {
            f_MskillGage = 10f;
        }
        f_MskillBar.fillAmount = f_MskillGage * 1f / f_Full_MskillGage;
		if (MainScene.instance.gameModeNum == 1) {
			f_skillGage += 0.5f;
		} else if (MainScene.instance.gameModeNum == 2) {
			f_skillGage += 1f;
		}
        if (f_skillGage >= 8f)
        {
            f_skillGage = 8f;
        }
        f_skillBar.fillAmount = f_skillGage * 1f / f_Full_skillGage;
        Invoke("EnemyDamLabel", 0.6f);
        // EnemyHp of 0 or below counts as dead. Unlike in DrawResult, the else here has no
        // condition, so every other value goes on to the next round.
        if (EnemyHp <= 0)
        {
            EnemyNumB[EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
            Invoke("ResultGame", 1.2f);
        }
        else
        {
            Invoke("FirstRSP", 1.2f);
        }
    }
}
