/*
 * Judges a chosen rune against the active final skill. finalSkillTypeNum picks which three runes
 * count as right: 1 to 3 for type 0, 4 to 6 for type 1, and 7 to 9 for type 2. A right rune sets
 * the matching finalSkillSumNum flag to 1 and shows the matching object in finalAttackObj,
 * volcanoObj or healObj. Any other rune from 1 to 9 lowers both FNSTime_Delay counters by one and
 * shows MissLabel. Type numbers other than 0 to 2, and runes outside 1 to 9, change nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public class RuneNum : MonoBehaviour {

	/// <summary>
	/// Set by the first instance to wake; later instances leave it unchanged.
	/// </summary>
	public static RuneNum instance;

	/// <summary>
	/// Which rune this object stands for; RuneChoice1 only acts on values 1 to 9.
	/// </summary>
	public int runeNumbers;

	
	// Awake()
	void Awake() {
		if (instance == null) instance = this;
	}

	
	/// <summary>
	/// Each call reads BattleManager state afresh. Repeated picks of a wrong rune keep lowering the
	/// delays, and a right rune picked again sets its flag to 1 once more.
	/// </summary>
	public void RuneChoice1 () {
		if(BattleManager.instance.finalSkillTypeNum == 0) {
			if(runeNumbers == 1){
				// The rune's position within its group picks the slot: rune 1 is the first of type
				// 0's runes, so it sets finalSkillSumNum1 and finalAttackObj[1].
				BattleManager.instance.finalSkillSumNum1 = 1;
				BattleManager.instance.finalAttackObj[1].SetActive(true);
			}
			else if(runeNumbers == 2){
				BattleManager.instance.finalSkillSumNum2 = 1;
				BattleManager.instance.finalAttackObj[2].SetActive(true);
			}
			else if(runeNumbers == 3){
				BattleManager.instance.finalSkillSumNum3 = 1;
				BattleManager.instance.finalAttackObj[3].SetActive(true);
			}
			else if(runeNumbers == 4){
				// Decrement and -= 1 behave the same, and both counters drop together on every
				// miss.
				BattleManager.instance.FNSTime_Delay--;
				BattleManager.instance.FNSTime_Delay2--;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 5){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 6){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 7){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
				
			}
			else if(runeNumbers == 8){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 9){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
		}
		else if(BattleManager.instance.finalSkillTypeNum == 1) {
			if(runeNumbers == 1){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 2){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 3){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 4){
				// Rune 4 is the first of type 1's group, so it fills slot 1; rune 6 fills slot 3.
				BattleManager.instance.finalSkillSumNum1 = 1;
				BattleManager.instance.volcanoObj[1].SetActive(true);
			}
			else if(runeNumbers == 5){
				BattleManager.instance.finalSkillSumNum2 = 1;
				BattleManager.instance.volcanoObj[2].SetActive(true);
			}
			else if(runeNumbers == 6){
				BattleManager.instance.finalSkillSumNum3 = 1;
				BattleManager.instance.volcanoObj[3].SetActive(true);
			}
			else if(runeNumbers == 7){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
				
			}
			else if(runeNumbers == 8){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 9){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
		}
		else if(BattleManager.instance.finalSkillTypeNum == 2) {
			if(runeNumbers == 1){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 2){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 3){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 4){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 5){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 6){
				BattleManager.instance.FNSTime_Delay2 -= 1;
				BattleManager.instance.FNSTime_Delay -= 1;
				BattleManager.instance.MissLabel.SetActive(true);
			}
			else if(runeNumbers == 7){
				// Rune 7 starts type 2's group: its slot is 7 minus 6, which is 1, and rune 9
				// reaches slot 3.
				BattleManager.instance.finalSkillSumNum1 = 1;
				BattleManager.instance.healObj[1].SetActive(true);				
			}
			else if(runeNumbers == 8){
				BattleManager.instance.finalSkillSumNum2 = 1;
				BattleManager.instance.healObj[2].SetActive(true);
			}
			else if(runeNumbers == 9){
				BattleManager.instance.finalSkillSumNum3 = 1;
				// Index 3 is the highest used, so healObj, like finalAttackObj and volcanoObj,
				// needs at least four entries.
				BattleManager.instance.healObj[3].SetActive(true);
			}
		}
	}
	
}
