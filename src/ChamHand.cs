/*
 * Resolves a battle round when a tagged object enters this trigger, and hides that object. It
 * passes control to the enemy turn, a hero attack, or a delayed round reset, depending on the tag.
 * EnemyRspNum picks the enemy's move from its HP half, its attack against the hero's total
 * defence, whether f_MskillGage is full and whether enemy buffs are active, using Random.Range
 * rolls and Invoke calls by method name on BattleManager. HeroChamAttack dispatches the hero's
 * move by AttackType and heroDialogNum. WaitForS runs after a hero miss: it counts down buffs and
 * statuses, redraws bars and labels, and clears Test for the next round. The class has no fields,
 * so all its state lives on the BattleManager and GameManager singletons.
 */
using UnityEngine;

public class ChamHand : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "BHero") {
			// Test is raised before it is checked. Entering with 0 therefore lands in the ==1
			// branch, which adds one more, leaving 2. Entering with 1 or more lands in the >=2
			// branch with no second increment.
			BattleManager.instance.Test += 1;
			// All three BHero branches set bonusDam to 1, run the enemy turn and hide the
			// colliding object. They differ only in whether Test is bumped a second time.
			if (BattleManager.instance.Test >= 2) {
				BattleManager.instance.bonusDam = 1;
				EnemyChamAttack();
				col.gameObject.SetActive(false);
			} else if (BattleManager.instance.Test == 1) {
				BattleManager.instance.bonusDam = 1;
				EnemyChamAttack();
				col.gameObject.SetActive(false);
				BattleManager.instance.Test += 1;
			} else if (BattleManager.instance.Test == 0){
				BattleManager.instance.bonusDam = 1;
				EnemyChamAttack();
				col.gameObject.SetActive(false);
				BattleManager.instance.Test += 1;
			}
			// Every BHero outcome ends with the first Chamx3 indicator hidden.
			BattleManager.instance.Chamx3[0].SetActive(false);

		} else if (col.gameObject.tag == "BEnemy") {
			// The BEnemy branches are identical: each sets bonusDam to 1, runs the hero's attack
			// and shows the critical label. Test is raised only once here.
			BattleManager.instance.Test += 1;
			if (BattleManager.instance.Test >= 2) {
				BattleManager.instance.bonusDam = 1;
				HeroChamAttack();
				col.gameObject.SetActive(false);			
				BattleManager.instance.CriticalLabel.SetActive(true);

			} else if (BattleManager.instance.Test == 1) {
				BattleManager.instance.bonusDam = 1;
				HeroChamAttack();
				col.gameObject.SetActive(false);			
				BattleManager.instance.CriticalLabel.SetActive(true);

			} else if (BattleManager.instance.Test == 0){
				BattleManager.instance.bonusDam = 1;
				HeroChamAttack();
				col.gameObject.SetActive(false);			
				BattleManager.instance.CriticalLabel.SetActive(true);

			}
			BattleManager.instance.Chamx3[0].SetActive(false);

		} else if (col.gameObject.tag == "HeroMiss") {
			// On a hero miss no attack happens; the round is reset through WaitForS and the miss
			// label is shown.
			BattleManager.instance.Test += 1;
			if (BattleManager.instance.Test >= 2) {
				// Invoke looks the method up by name on this component. WaitForS runs here 0.2
				// seconds later, and renaming it silently stops the reset.
				Invoke("WaitForS" , 0.2f);
				col.gameObject.SetActive(false);
				BattleManager.instance.MissLabel.SetActive(true);

			} else if (BattleManager.instance.Test == 1) {
				Invoke("WaitForS" , 0.2f);
				col.gameObject.SetActive(false);
				BattleManager.instance.Test += 1;
				BattleManager.instance.MissLabel.SetActive(true);

			} else if (BattleManager.instance.Test == 0){
				Invoke("WaitForS" , 0.2f);
				col.gameObject.SetActive(false);
				BattleManager.instance.Test += 1;
				BattleManager.instance.MissLabel.SetActive(true);

			}
			BattleManager.instance.Chamx3[0].SetActive(false);

		} else if (col.gameObject.tag == "EnemyMiss") {
			// On an enemy miss the hero attacks straight away, without setting bonusDam, and the
			// miss label is shown.
			BattleManager.instance.Test += 1;
			if (BattleManager.instance.Test >= 2) {
				HeroChamAttack();
				col.gameObject.SetActive(false);
				BattleManager.instance.MissLabel.SetActive(true);
			} else if (BattleManager.instance.Test == 1) {
				HeroChamAttack();
				col.gameObject.SetActive(false);
				BattleManager.instance.MissLabel.SetActive(true);

			} else if (BattleManager.instance.Test == 0){
				HeroChamAttack();
				col.gameObject.SetActive(false);
				BattleManager.instance.MissLabel.SetActive(true);

			}
			BattleManager.instance.Chamx3[0].SetActive(false);

		} 
	}

	/// <summary>
	/// Puts CCCTimeFail_Delay at 16, swaps the rock-paper-scissors panel for the battle panel and
	/// hides the choice objects. With tutorialNum 0 the enemy picks its move through EnemyRspNum;
	/// with 1 it makes a plain EnemyAttack; any other value only changes the UI.
	/// </summary>
	public void EnemyChamAttack() {
		BattleManager.instance.CCCTimeFail_Delay = 16f;
		BattleManager.instance.ChamHand.SetActive(false);
		BattleManager.instance.Rsp.SetActive(false);
		BattleManager.instance.BattleR.SetActive(true);
		
		BattleManager.instance.Chamx3[0].SetActive(false);
		BattleManager.instance.Chamx3[1].SetActive(false);
		BattleManager.instance.ChamChoiceBtn.SetActive(false);
		// Tutorial mode 1 skips the decision tree, so the enemy always makes a plain attack.
		if(GameManager.instance.tutorialNum == 0) {
			EnemyRspNum();
		} else if(GameManager.instance.tutorialNum == 1) {
			BattleManager.instance.EnemyAttack();
		}
	}

	/// <summary>
	/// Decision tree for the enemy's move. The upper-HP and lower-HP halves below have identical
	/// bodies, so HP only splits the control flow. Every Invoke string must exactly match a
	/// BattleManager method name, because the compiler does not check it.
	/// </summary>
	public void EnemyRspNum() {
		//몬스터가 강할때 ( 몬스터의 체력이 50% 이상일대 몬스터의 공격력이 플레이어 방어력 이하)
		if (BattleManager.instance.EnemyHp >= BattleManager.instance.EnemyFullHp / 2)
		{
			// When the enemy's attack is at most the hero's totalDef (ties included), the enemy
			// leans toward buffing. It uses MonsterAttackUp when no buff is active; otherwise it
			// uses a special skill or a plain attack.
			if (BattleManager.instance.EnemyAtk <= GameManager.instance.totalDef) {
				//나의 스킬 게이지가 가득차면
				if (BattleManager.instance.f_MskillGage == 10f)
				{
					// The buff test uses both counters. Any positive attack or defence buff moves
					// the choice to the else branch.
					if (BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
						//몬스터 방어력 및 공격력 증강
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
						// Integer Random.Range excludes its upper bound, so roll is 0, 1 or 2.
						// MonsterFChoice2 wins 2 times in 3 and a plain attack 1 time in 3.
						int roll = Random.Range(0,3);
						if(roll <2) {
							//증강이 중첩되는것을 방지하기위해 일부러 강화대신 특수스킬 사용
							BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
						} else if (roll >=2) {
							BattleManager.instance.EnemyAttack();
						}
					}
				//나의 스킬 게이지가 가득차지 않았을때
				} else if (BattleManager.instance.f_MskillGage < 10f)
				{
					// With the gauge below full, the enemy buffs when it has no buff and otherwise
					// attacks plainly.
					if (BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
						BattleManager.instance.EnemyAttack();
					}
				}

				//몬스터의 공격력이 플레이어 방어력 이상일때
			} else if (BattleManager.instance.f_MskillGage == 10f) {
				//나의 스킬 게이지가 가득차서 몬스터 선택지 증강
				BattleManager.instance.E_AttackType = Random.Range(0,7);
				// E_AttackType is 0 to 6 here. Values 0 to 3 (4 in 7) pick MonsterFChoice2, 4
				// picks MonsterDefend, 5 picks MonsterAttackUp and 6 a plain attack. The roll is
				// stored even when a buff is active, but then the separate 0 to 2 roll below
				// decides.
				if(BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
					if(BattleManager.instance.E_AttackType <= 3) {
						BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
					} else if (BattleManager.instance.E_AttackType == 4) {
						//강화 방어
						BattleManager.instance.Invoke("MonsterDefend" , 0f);
					} else if (BattleManager.instance.E_AttackType == 5) {
						//강화공격
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.E_AttackType >= 6) {
						//일반공격
						BattleManager.instance.EnemyAttack();
					}
				} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
					//증강이 중첩되었을때 아무 선택지나 출력
					int roll = Random.Range(0,3);
					// Same 2-in-3 split as above: 0 or 1 picks the special skill, 2 a plain
					// attack.
					if(roll <2) {
						BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
					} else if (roll >=2) {
						BattleManager.instance.EnemyAttack();
					}
				}
				//특수스킬 사용 불가능 할때!!!
			} else if (BattleManager.instance.f_MskillGage < 10f) {

				// Range(0,6) gives 0 to 5. Values 0 to 3 (4 in 6) attack plainly, 4 defends and 5
				// raises attack, so MonsterFChoice2 is never chosen while the gauge is below full.
				BattleManager.instance.E_AttackType = Random.Range(0,6);
				if(BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
					if(BattleManager.instance.E_AttackType <= 3) {
						BattleManager.instance.EnemyAttack();
					} else if (BattleManager.instance.E_AttackType == 4) {
						//강화 방어
						BattleManager.instance.Invoke("MonsterDefend" , 0f);
					} else if (BattleManager.instance.E_AttackType >= 5) {
						//강화공격
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					}
				} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
					//일반공격만 하도록!
					BattleManager.instance.EnemyAttack();
				}
			}
			//몬스터가 약할때 (몬스터 체력이 50% 이하)
		} else if (BattleManager.instance.EnemyHp < BattleManager.instance.EnemyFullHp / 2) {
			//몬스터의 공격력이 플레이어의 방어력 이하일때
			if (BattleManager.instance.EnemyAtk <= GameManager.instance.totalDef) {
				//나의 스킬 게이지가 가득차면
				if (BattleManager.instance.f_MskillGage == 10f)
				{
					// This lower-HP half repeats the upper half branch for branch, so any change
					// to enemy behaviour has to be made in both halves to keep them matching.
					if (BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
						//몬스터 방어력 및 공격력 증강
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
						int roll = Random.Range(0,3);
						if(roll <2) {
							//증강이 중첩되는것을 방지하기위해 일부러 강화대신 특수스킬 사용
							BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
						} else if (roll >=2) {
							BattleManager.instance.EnemyAttack();
						}
					}
					//나의 스킬 게이지가 가득차지 않았을때
				} else if (BattleManager.instance.f_MskillGage < 10f)
				{
					if (BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
						BattleManager.instance.EnemyAttack();
					}
				}

				//몬스터의 공격력이 플레이어 방어력 이상일때
			} else if (BattleManager.instance.f_MskillGage == 10f) {
				//나의 스킬 게이지가 가득차서 몬스터 선택지 증강
				BattleManager.instance.E_AttackType = Random.Range(0,7);
				// Same 7-way roll as the upper half: 0 to 3 special skill, 4 defend, 5 attack up,
				// 6 plain attack.
				if(BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
					if(BattleManager.instance.E_AttackType <= 3) {
						BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
					} else if (BattleManager.instance.E_AttackType == 4) {
						//강화 방어
						BattleManager.instance.Invoke("MonsterDefend" , 0f);
					} else if (BattleManager.instance.E_AttackType == 5) {
						//강화공격
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					} else if (BattleManager.instance.E_AttackType >= 6) {
						//일반공격
						BattleManager.instance.EnemyAttack();
					}
				} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
					//증강이 중첩되었을때 아무 선택지나 출력
					int roll = Random.Range(0,3);
					// Roll of 0 or 1 picks MonsterFChoice2 and 2 picks a plain attack, as in the
					// upper half.
					if(roll <2) {
						BattleManager.instance.Invoke("MonsterFChoice2" , 0f);
					} else if (roll >=2) {
						BattleManager.instance.EnemyAttack();
					}
				}
					//특수스킬 사용 불가능 할때!!!
				} else if (BattleManager.instance.f_MskillGage < 10f) {

				// Same 6-way roll as the upper half: 0 to 3 plain attack, 4 defend, 5 attack up.
				BattleManager.instance.E_AttackType = Random.Range(0,6);
				if(BattleManager.instance.EnemyDEFInB == 0 && BattleManager.instance.EnemyATKInB == 0) {
					if(BattleManager.instance.E_AttackType <= 3) {
						BattleManager.instance.EnemyAttack();
					} else if (BattleManager.instance.E_AttackType == 4) {
						//강화 방어
						BattleManager.instance.Invoke("MonsterDefend" , 0f);
					} else if (BattleManager.instance.E_AttackType >= 5) {
						//강화공격
						BattleManager.instance.Invoke("MonsterAttackUp" , 0f);
					}
				} else if (BattleManager.instance.EnemyDEFInB > 0 || BattleManager.instance.EnemyATKInB > 0) {
					//일반공격만 하도록!
					BattleManager.instance.EnemyAttack();
				}
			}
		}
	}

	/// <summary>
	/// Opens the final-skill window, sets FNSOn to 1 and hides all five rune objects. For
	/// finalSkillTypeNum 0, 1 or 2 it then shows one rune at random; the three type branches behave
	/// the same, and other type values leave every rune hidden.
	/// </summary>
	public void HeroRspChamFinalAttack() {
		BattleManager.instance.finalSkill.SetActive(true);
		BattleManager.instance.FNSOn = 1;
		BattleManager.instance.runeRand[0].SetActive(false);
		BattleManager.instance.runeRand[1].SetActive(false);
		BattleManager.instance.runeRand[2].SetActive(false);
		BattleManager.instance.runeRand[3].SetActive(false);
		BattleManager.instance.runeRand[4].SetActive(false);
		if (BattleManager.instance.finalSkillTypeNum == 0) {
			// Range(0,5) gives 0 to 4, so each of the five runes has a 1-in-5 chance. The >=4 test
			// is met only by 4.
			int runerandNum = Random.Range(0,5);
			if(runerandNum == 0) {
				BattleManager.instance.runeRand[0].SetActive(true);
			} else if(runerandNum == 1) {
				BattleManager.instance.runeRand[1].SetActive(true);
			} else if(runerandNum == 2) {
				BattleManager.instance.runeRand[2].SetActive(true);
			} else if(runerandNum == 3) {
				BattleManager.instance.runeRand[3].SetActive(true);
			} else if(runerandNum >= 4) {
				BattleManager.instance.runeRand[4].SetActive(true);
			}
		} else if (BattleManager.instance.finalSkillTypeNum == 1) {
			int runerandNum = Random.Range(0,5);
			if(runerandNum == 0) {
				BattleManager.instance.runeRand[0].SetActive(true);
			} else if(runerandNum == 1) {
				BattleManager.instance.runeRand[1].SetActive(true);
			} else if(runerandNum == 2) {
				BattleManager.instance.runeRand[2].SetActive(true);
			} else if(runerandNum == 3) {
				BattleManager.instance.runeRand[3].SetActive(true);
			} else if(runerandNum >= 4) {
				BattleManager.instance.runeRand[4].SetActive(true);
			}
		} else if (BattleManager.instance.finalSkillTypeNum == 2) {
			int runerandNum = Random.Range(0,5);
			if(runerandNum == 0) {
				BattleManager.instance.runeRand[0].SetActive(true);
			} else if(runerandNum == 1) {
				BattleManager.instance.runeRand[1].SetActive(true);
			} else if(runerandNum == 2) {
				BattleManager.instance.runeRand[2].SetActive(true);
			} else if(runerandNum == 3) {
				BattleManager.instance.runeRand[3].SetActive(true);
			} else if(runerandNum >= 4) {
				BattleManager.instance.runeRand[4].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Puts CCCTimeFail_Delay at 16 and hides PowerUpObj. For AttackType 0 to 2 it swaps to the
	/// battle panel and hides both Chamx3 indicators before acting. Type 0 is the rock attack, type
	/// 1 runs the skill chosen by heroDialogNum, and type 2 runs the final attack. Other AttackType
	/// values only hide PowerUpObj.
	/// </summary>
	public void HeroChamAttack() {
		BattleManager.instance.CCCTimeFail_Delay = 16f;
		BattleManager.instance.PowerUpObj.SetActive(false);

		if (BattleManager.instance.AttackType == 0) {
			BattleManager.instance.ChamHand.SetActive(false);
			BattleManager.instance.Rsp.SetActive(false);
			BattleManager.instance.BattleR.SetActive(true);

			BattleManager.instance.Chamx3[0].SetActive(false);
			BattleManager.instance.Chamx3[1].SetActive(false);
			BattleManager.instance.Invoke("HeroRockAttack" , 0f);
		} else if (BattleManager.instance.AttackType == 1) {
			BattleManager.instance.ChamHand.SetActive(false);
			BattleManager.instance.Rsp.SetActive(false);
			BattleManager.instance.BattleR.SetActive(true);

			BattleManager.instance.Chamx3[0].SetActive(false);
			BattleManager.instance.Chamx3[1].SetActive(false);
			// heroDialogNum 0 to 5 maps to spear, defend, beam, attack, heal and blood skills in
			// that order. A value outside 0 to 5 invokes nothing.
			if(BattleManager.instance.heroDialogNum == 0) {
				BattleManager.instance.Invoke("HeroSpearAttackCham" , 0f);
			} else if(BattleManager.instance.heroDialogNum == 1) {
				BattleManager.instance.Invoke("HeroDefendCham" , 0f);
			} else if(BattleManager.instance.heroDialogNum == 2) {
				BattleManager.instance.Invoke("HeroBeamAtkCham" , 0f);
			} else if(BattleManager.instance.heroDialogNum == 3) {
				BattleManager.instance.Invoke("HeroAttackCham" , 0f);
			} else if(BattleManager.instance.heroDialogNum == 4) {
				BattleManager.instance.Invoke("HeroHealMasicCham" , 0f);
			} else if(BattleManager.instance.heroDialogNum ==5) {
				BattleManager.instance.Invoke("HeroBloodAtkCham" , 0f);
			} 
		} else if (BattleManager.instance.AttackType == 2) {
			BattleManager.instance.ChamHand.SetActive(false);
			BattleManager.instance.Rsp.SetActive(false);
			BattleManager.instance.BattleR.SetActive(true);

			BattleManager.instance.Chamx3[0].SetActive(false);
			BattleManager.instance.Chamx3[1].SetActive(false);
			// All three HeroRSPNum values lead to the same final attack; only values outside 0 to
			// 2 skip it.
			if(BattleManager.instance.HeroRSPNum ==0){
				HeroRspChamFinalAttack();
			}else if(BattleManager.instance.HeroRSPNum ==1){
				HeroRspChamFinalAttack();
			}else if(BattleManager.instance.HeroRSPNum ==2){
				HeroRspChamFinalAttack();
			}
		}
	}

	/// <summary>
	/// Round reset, scheduled 0.2 seconds after a hero miss. It restores the rock-paper-scissors
	/// state and ticks every timed buff and status down by one round.
	/// </summary>
	public void WaitForS(){
		BattleManager.instance.rspBtn.SetActive(false);
	
		// Optional heal of 5% of FullHp, rounded. For example, FullHp 110 gives 5.5, which rounds
		// to 6.
		if(GameManager.instance.GHealBoolNum == 1) {
			int heal = (int)Mathf.Round((GameManager.instance.FullHp) * 0.05f);
			GameManager.instance.heroHp = GameManager.instance.heroHp + heal;
			BattleManager.instance.heroHealPotionNum.text = "" + heal;
			// The clamp comes after the label is written, so the label shows the full heal even
			// when capped. A hero at 98/100 sees 5 but ends at 100.
			if(GameManager.instance.heroHp >= GameManager.instance.FullHp) {
				GameManager.instance.heroHp = GameManager.instance.FullHp;
			}
			SoundManager.instance.BtnSound();
			BattleManager.instance.Invoke("HeroHealPotionLabel" , 0f);
		}
		BattleManager.instance.bonusDam = 0;
		// Assumes heroskillSelect has at least 6 elements and DialogBattle at least 7.
		for(int a = 0; a < 6; a ++) {
			BattleManager.instance.heroskillSelect[a].SetActive(false);
			
		}
		BattleManager.instance.E_AttackType = 0;
		for(int k = 0; k < 7; k ++) {
			BattleManager.instance.DialogBattle[k].SetActive(false);
		}
		// All seven dialogue objects were just hidden; Range(0,7) gives 0 to 6, so exactly one of
		// them is shown again.
		BattleManager.instance.DialogBattleNum = Random.Range(0,7);
		if(BattleManager.instance.DialogBattleNum == 0) {
			BattleManager.instance.DialogBattle[0].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 1) {
			BattleManager.instance.DialogBattle[1].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 2) {
			BattleManager.instance.DialogBattle[2].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 3) {
			BattleManager.instance.DialogBattle[3].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 4) {
			BattleManager.instance.DialogBattle[4].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 5) {
			BattleManager.instance.DialogBattle[5].SetActive(true);
		} else if(BattleManager.instance.DialogBattleNum == 6) {
			BattleManager.instance.DialogBattle[6].SetActive(true);
		}



		BattleManager.instance.Rsp.SetActive(true);
		BattleManager.instance.BattleR.SetActive(false);

	
		BattleManager.instance.Chamx3[0].SetActive(false);
		BattleManager.instance.Chamx3[1].SetActive(false);
		// Restarts the rock-paper-scissors timer at 10 and switches off the CCC, FNS and second
		// FNS phases, each with its timer back at 5.
		BattleManager.instance.RSPOn = 1;
		BattleManager.instance.RSPTime_Delay = 10f;
		BattleManager.instance.CCCOn = 0;
		BattleManager.instance.CCCTime_Delay = 5f;
		BattleManager.instance.FNSOn = 0;
		BattleManager.instance.FNSTime_Delay = 5f;
		BattleManager.instance.FNSOn2 = 0;
		BattleManager.instance.FNSTime_Delay2 = 5f;
		
		float EnemyHP = BattleManager.instance.EnemyHp;
		float EnemyFullHP = BattleManager.instance.EnemyFullHp;
		// Converting to float keeps the ratio fractional: 30 HP of 120 fills a quarter of the bar
		// rather than truncating to zero.
		BattleManager.instance.bMHpBar.fillAmount = (EnemyHP*1f)/(EnemyFullHP*1f);
		
		float HeroHP = GameManager.instance.heroHp;
		float HeroFullHP = GameManager.instance.FullHp;
		BattleManager.instance.bHeroHpBar.fillAmount = (HeroHP*1f)/(HeroFullHP*1f);
		
		BattleManager.instance.bMHpLabel.text = BattleManager.instance.EnemyHp + " / " + BattleManager.instance.EnemyFullHp;
		BattleManager.instance.bHeroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;
		
		// Each buff counter drops by one per round. At 1 or below it is zeroed, its icon is hidden
		// and its buff value cleared. For example, 3 becomes 2, while 1 becomes 0 and clears
		// heroDEFInB. SkillIcon indices 0 to 3 are hero defence, hero attack, enemy defence and
		// enemy attack.
		if (BattleManager.instance.H_defCountNum <= 1)
		{
			BattleManager.instance.H_defCountNum = 0;
			BattleManager.instance.SkillIcon[0].SetActive(false);
			BattleManager.instance.defLabel.text = "" + BattleManager.instance.H_defCountNum;
			BattleManager.instance.heroDEFInB = 0;
		} else if (BattleManager.instance.H_defCountNum > 1)
		{
			BattleManager.instance.H_defCountNum--;
			BattleManager.instance.defLabel.text = "" + BattleManager.instance.H_defCountNum;
		}
		
		if (BattleManager.instance.H_atkCountNum <= 1)
		{
			BattleManager.instance.H_atkCountNum = 0;
			BattleManager.instance.SkillIcon[1].SetActive(false);
			BattleManager.instance.heroATKInB = 0;
			BattleManager.instance.atkLabel.text = "" + BattleManager.instance.H_atkCountNum;
		} else if (BattleManager.instance.H_atkCountNum > 1)
		{
			BattleManager.instance.H_atkCountNum--;
			BattleManager.instance.atkLabel.text = "" + BattleManager.instance.H_atkCountNum;
		}
		// Both labels are written again after the two countdowns, so they show the final counts
		// whichever branch ran.
		BattleManager.instance.atkLabel.text = "" + BattleManager.instance.H_atkCountNum;
		BattleManager.instance.defLabel.text = "" + BattleManager.instance.H_defCountNum;
		
		if (BattleManager.instance.E_defCountNum <= 1)
		{
			BattleManager.instance.E_defCountNum = 0;
			BattleManager.instance.SkillIcon[2].SetActive(false);
			BattleManager.instance.E_defLabel.text = "" + BattleManager.instance.E_defCountNum;
			BattleManager.instance.EnemyDEFInB = 0;
		} else if (BattleManager.instance.E_defCountNum > 1)
		{
			BattleManager.instance.E_defCountNum--;
			BattleManager.instance.E_defLabel.text = "" + BattleManager.instance.E_defCountNum;
		}
		
		if (BattleManager.instance.E_atkCountNum <= 1)
		{
			BattleManager.instance.E_atkCountNum = 0;
			BattleManager.instance.SkillIcon[3].SetActive(false);
			BattleManager.instance.EnemyATKInB = 0;
			BattleManager.instance.E_atkLabel.text = "" + BattleManager.instance.E_atkCountNum;
		} else if (BattleManager.instance.E_atkCountNum > 1)
		{
			BattleManager.instance.E_atkCountNum--;
			BattleManager.instance.E_atkLabel.text = "" + BattleManager.instance.E_atkCountNum;
		}
		BattleManager.instance.E_atkLabel.text = "" + BattleManager.instance.E_atkCountNum;
		BattleManager.instance.E_defLabel.text = "" + BattleManager.instance.E_defCountNum;
		
		// Adding 0.5 before the int cast rounds a non-negative buff to the nearest whole number:
		// 2.5 shows as 3 and 2.4 as 2.
		int totalDef = GameManager.instance.totalDef + (int)(BattleManager.instance.heroDEFInB+0.5f);
		BattleManager.instance.bHeroDfnLabel.text = "" + totalDef;
		
		int totalAtk = GameManager.instance.totalAtk + (int)(BattleManager.instance.heroATKInB+0.5f);
		BattleManager.instance.bHeroAtkLabel.text = "" + totalAtk;
		
		// The power-up marker follows the hero's attack buff: shown while it is positive, hidden
		// at zero.
		if (BattleManager.instance.heroATKInB > 0 ) {
			BattleManager.instance.PowerUpObj.SetActive(true);
		} else if (BattleManager.instance.heroATKInB == 0 ) {
			BattleManager.instance.PowerUpObj.SetActive(false);
		}

		// Enemy totals use the same +0.5 rounding of the buff on top of the base stat.
		int EnemytotalDef = BattleManager.instance.EnemyDfn + (int)(BattleManager.instance.EnemyDEFInB+0.5f);
		BattleManager.instance.bMDfnLabel.text = "" + EnemytotalDef;
		
		int EnemytotalAtk = BattleManager.instance.EnemyAtk + (int)(BattleManager.instance.EnemyATKInB+0.5f);
		BattleManager.instance.bMAtkLabel.text = "" + EnemytotalAtk;
		
		// Both gauge bars are drawn as current over full, converted to float so partial fills
		// show.
		BattleManager.instance.f_skillBar.fillAmount = (BattleManager.instance.f_skillGage *1f)/(BattleManager.instance.f_Full_skillGage *1f);
		BattleManager.instance.f_MskillBar.fillAmount = (BattleManager.instance.f_MskillGage *1f)/(BattleManager.instance.f_Full_MskillGage *1f);
		
		// Only a skill gauge of exactly 8 unlocks the skill button and shows its effect.
		if(BattleManager.instance.f_skillGage == 8f) {
			BattleManager.instance.skillBlock.SetActive(false);
			BattleManager.instance.FinalEffect2[0].SetActive(true);
		} else if(BattleManager.instance.f_skillGage < 8f) {
			BattleManager.instance.skillBlock.SetActive(true);
			BattleManager.instance.FinalEffect2[0].SetActive(false);
		}
		
		// The monster gauge's effect shows only at exactly 10, the same value EnemyRspNum treats
		// as full.
		if(BattleManager.instance.f_MskillGage == 10f) {
			BattleManager.instance.FinalEffect2[1].SetActive(true);
		} else if(BattleManager.instance.f_MskillGage < 10f) {
			BattleManager.instance.FinalEffect2[1].SetActive(false);
		}


		
		// Closes the final-skill window and zeroes its three sums. For the current
		// finalSkillTypeNum it then shows element 0 of that type's object set and hides elements 1
		// to 3; for types 0 and 1 it also hides element 0 of the other two sets.
		BattleManager.instance.finalSkill.SetActive(false);
		BattleManager.instance.finalSkillSumNum1 = 0;
		BattleManager.instance.finalSkillSumNum2 = 0;
		BattleManager.instance.finalSkillSumNum3 = 0;
		if(BattleManager.instance.finalSkillTypeNum == 0) {
			BattleManager.instance.finalAttackObj[0].SetActive(true);
			BattleManager.instance.volcanoObj[0].SetActive(false);
			BattleManager.instance.healObj[0].SetActive(false);
			BattleManager.instance.finalAttackObj[1].SetActive(false);
			BattleManager.instance.finalAttackObj[2].SetActive(false);
			BattleManager.instance.finalAttackObj[3].SetActive(false);
		} else if(BattleManager.instance.finalSkillTypeNum == 1) {
			BattleManager.instance.finalAttackObj[0].SetActive(false);
			BattleManager.instance.volcanoObj[0].SetActive(true);
			BattleManager.instance.healObj[0].SetActive(false);
			BattleManager.instance.volcanoObj[1].SetActive(false);
			BattleManager.instance.volcanoObj[2].SetActive(false);
			BattleManager.instance.volcanoObj[3].SetActive(false);
		} else if(BattleManager.instance.finalSkillTypeNum == 2) {
			BattleManager.instance.finalAttackObj[0].SetActive(false);
			BattleManager.instance.volcanoObj[0].SetActive(false);
			BattleManager.instance.healObj[0].SetActive(true);
			BattleManager.instance.healObj[1].SetActive(false);
			BattleManager.instance.healObj[2].SetActive(false);
			BattleManager.instance.healObj[3].SetActive(false);
		}
		
		// Monster statuses count down the same way, using SkillIcon 4 to 7. The question labels
		// are updated only while a count stays above zero.
		if (BattleManager.instance.MonsterAtkCancel <= 1)
		{
			
			BattleManager.instance.SkillIcon[4].SetActive(false);
			BattleManager.instance.MonsterAtkCancel = 0;
			
		} else if (BattleManager.instance.MonsterAtkCancel > 1)
		{
			BattleManager.instance.MonsterAtkCancel--;
			BattleManager.instance.E_QuestionLabel.text = "" + BattleManager.instance.MonsterAtkCancel;
		}
		
		if (BattleManager.instance.MonsterReflect <= 1)
		{
			BattleManager.instance.MonsterReflect = 0;
			BattleManager.instance.SkillIcon[5].SetActive(false);
		} else if (BattleManager.instance.MonsterReflect > 1)
		{
			BattleManager.instance.MonsterReflect--;
			BattleManager.instance.E_QuestionLabel2.text = "" + BattleManager.instance.MonsterReflect;
		}
		
		if (BattleManager.instance.MonsterFinalCancel <= 1)
		{
			BattleManager.instance.MonsterFinalCancel = 0;
			BattleManager.instance.SkillIcon[6].SetActive(false);
			BattleManager.instance.FinalBlockItem2.SetActive(false);
		} else if (BattleManager.instance.MonsterFinalCancel > 1)
		{
			// While the final-cancel status lasts, the block item stays shown and the FinalCancel
			// animation is triggered again each round.
			BattleManager.instance.MonsterFinalCancel--;
			BattleManager.instance.E_QuestionLabel3.text = "" + BattleManager.instance.MonsterFinalCancel;
			BattleManager.instance.FinalBlockItem2.SetActive(true);
			BattleManager.instance.MonsterFinalEffect.GetComponent<Animator>().SetTrigger( "FinalCancel");
		}
		
		if (BattleManager.instance.MonsterBloodAbsorb <= 1)
		{
			BattleManager.instance.MonsterBloodAbsorb = 0;
			BattleManager.instance.SkillIcon[7].SetActive(false);
		} else if (BattleManager.instance.MonsterBloodAbsorb > 1)
		{
			BattleManager.instance.MonsterBloodAbsorb--;
			BattleManager.instance.E_QuestionLabel4.text = "" + BattleManager.instance.MonsterBloodAbsorb;
		}
		// Test goes back to 0 so the next round's collisions start the count fresh, and the three
		// ChambackTrue objects are re-enabled.
		BattleManager.instance.Test = 0;
		BattleManager.instance.ChambackTrue[0].SetActive(true);
		BattleManager.instance.ChambackTrue[1].SetActive(true);
		BattleManager.instance.ChambackTrue[2].SetActive(true);
		
		// Game over and the result screen are each scheduled 0.2 seconds later; if both HPs are at
		// or below 0, both get scheduled.
		if(GameManager.instance.heroHp <= 0) {
			BattleManager.instance.Invoke("Gameover" , 0.2f);
		}
		
		if(BattleManager.instance.EnemyHp <=0 ) {
			// The death animation plays on the enemy picked by EnemyListNum before the result
			// screen opens.
			BattleManager.instance.EnemyNumB[BattleManager.instance.EnemyListNum].GetComponent<Animator>().SetTrigger("Dead");
			BattleManager.instance.Invoke("ResultGame", 0.2f);
		}
		
		// Puts the hero prompt and heroDialogNum back to their start and selects attack type 0 in
		// both state and UI.
		BattleManager.instance.heroDialog.text = "뭘 내야할까?";
		BattleManager.instance.heroDialogNum = 0;
		BattleManager.instance.SkillWindow.SetActive(false);
		BattleManager.instance.AttackType = 0;
		BattleManager.instance.AtkTypeObj[0].SetActive(true);
		BattleManager.instance.AtkTypeObj[1].SetActive(false);
		BattleManager.instance.AtkTypeObj[2].SetActive(false);
		// Leaves CCCTimeFail_Delay at 30 after the reset, compared with the 16 set on the attack
		// paths.
		BattleManager.instance.CCCTimeFail_Delay = 30f;
	}
}
