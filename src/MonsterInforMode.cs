/*
 * Shows Number in thisLabel, plus in mode 2 a rounded 5% bonus of at least 1, at Start and on each
 * enable.
 */
using UnityEngine;

public class MonsterInforMode : MonoBehaviour {

	public UILabel thisLabel;
	public int Number;

	void Start () {
		if(MainScene.instance.gameModeNum==1){
			thisLabel.text = ""+Number;
		}
		else if(MainScene.instance.gameModeNum==2) {
			// Example: 10 gives 0.5, rounded to 0, raised to 1, so the label reads 11.
			int bonus = (int)Mathf.Round ((Number * 0.05f));
			if(bonus < 1){
				bonus = 1;
			}
			thisLabel.text = ""+(bonus + Number);
		}
	}

	void OnEnable() {
		if (MainScene.instance.gameModeNum == 1) {
			thisLabel.text = "" + Number;

		}
		else if (MainScene.instance.gameModeNum == 2) {
			int bonus = (int)Mathf.Round ((Number * 0.05f));
			if(bonus < 1){
				bonus = 1;
			}
			thisLabel.text = ""+(bonus + Number);
		}
	}
}
