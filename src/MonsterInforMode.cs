using UnityEngine;

public class MonsterInforMode : MonoBehaviour {

	public UILabel thisLabel;
	public int Number;

	void Start () {
		if(MainScene.instance.gameModeNum==1){
			thisLabel.text = ""+Number;
		}
		else if(MainScene.instance.gameModeNum==2) {
			// In mode 2 the label shows Number plus 5%, rounded, at least 1: 40 shows 42, 10 shows
			// 11 (0.5 rounds to even 0, raised to 1).
			float num1 = Mathf.Round ((Number * 0.05f));
			int num2 = (int)num1;
			if(num2 < 1){
				num2 = 1;
			}
			int num3 = num2 + Number;
			thisLabel.text = ""+num3;
		}
	}

	/// <summary>
	/// Repeats Start so the label is refreshed each time the object is re-enabled; other
	/// gameModeNum values leave the text unchanged.
	/// </summary>
	void OnEnable() {
		if (MainScene.instance.gameModeNum == 1) {
			thisLabel.text = "" + Number;

		}
		else if (MainScene.instance.gameModeNum == 2) {
			float num1 = Mathf.Round ((Number * 0.05f));
			int num2 = (int)num1;
			if(num2 < 1){
				num2 = 1;
			}
			int num3 = num2 + Number;
			thisLabel.text = ""+num3;
		}
	}
}
