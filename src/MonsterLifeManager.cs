/*
 * Shows or hides the monsters of the current floor based on their life flags. Start first copies
 * the saved monlife values from PlayerPrefsElite into MainScene, then schedules Test. Test reads
 * stageFloor and maps each entry of monsteres to its slot in GameManager.inGameMonLife. A flag of
 * 1 deactivates the monster, 0 activates it, and any other value leaves it as it is. The floors
 * own back-to-back slot ranges, each starting where the previous one ends.
 */
using UnityEngine;

public class MonsterLifeManager : MonoBehaviour {

	public static MonsterLifeManager instance;

	/// <summary>
	/// Monsters of the current floor, indexed from 0; it must hold at least as many entries as that
	/// floor's loop count.
	/// </summary>
	public GameObject[] monsteres;
	
	// Awake()
	void Awake() {
		if (instance == null) instance = this;
	}

	void Start () {
	
		for(int i = 0; i < MainScene.instance.monlife.Length; i++) {
			// Keys take the form monlife[0], monlife[1] and so on, one per array element.
			MainScene.instance.monlife[i] = PlayerPrefsElite.GetInt("monlife[" + i + "]");
		}

		// Invoke with zero delay runs Test later instead of inside Start.
		Invoke ("Test", 0f);
	
	}

	public void Test () {
		if (MainScene.instance.stageFloor == 0) { // 1
			if(GameManager.instance.inGameMonLife[0] == 1){
				monsteres[0].SetActive(false);
			}
			else if(GameManager.instance.inGameMonLife[0] == 0){
				monsteres[0].SetActive(true);
			}
		}
		else if (MainScene.instance.stageFloor == 1) { // 2
			for(int i = 0; i < 11; i++){
				int slot = i + 1;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 2) { // 3
			for(int i = 0; i < 43; i++){
				// Floor 2 covers slots 12 to 54. Floor 1's eleven slots run from 1 to 11, so here
				// i = 0 reads slot 12.
				int slot = i + 12;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 3) { // 4
			for(int i = 0; i < 21; i++){
				int slot = i + 55;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 4) { // 5
			for(int i = 0; i < 66; i++){
				int slot = i + 76;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 5) { // 6
			for(int i = 0; i < 41; i++){
				int slot = i + 142;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 6) { // 7
			for(int i = 0; i < 44; i++){
				int slot = i + 183;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 7) { // 8
			for(int i = 0; i < 71; i++){
				int slot = i + 227;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 8) { // 9
			for(int i = 0; i < 34; i++){
				int slot = i + 298;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
		else if (MainScene.instance.stageFloor == 9) { // 10
			for(int i = 0; i < 34; i++){
				// Floor 9 ends at slot 365, the highest index read, so inGameMonLife needs at
				// least 366 entries.
				int slot = i + 332;
				if(GameManager.instance.inGameMonLife[slot] == 1){
					monsteres[i].SetActive(false);
				}
				else if(GameManager.instance.inGameMonLife[slot] == 0){
					monsteres[i].SetActive(true);
				}
			}
		}
	}

}
