/*
 * Hands this monster's stats to BattleManager and starts a battle. InPutMonster copies the fields
 * into the Enemy values. In mode 2 it raises attack and defense by a rounded 5% with a floor of 1;
 * in modes other than 1 and 2 nothing is copied. A Hero trigger contact and BossBattleSet run the
 * same steps: copy stats, show the fade, play the battle sound, hide both normal UI objects,
 * deactivate this monster, reset herowalkNum, and call BattleStart one second later.
 */
using UnityEngine;

public class MonsterManager : MonoBehaviour {

	public static MonsterManager instance;

	
	public int MonsterNum;
	public int MonsterListNum;
	public int MonsterLv;
	public int MonsterHp;
	public int MonsterFullHp;
	public int MonsterAtk;
	public int MonsterDfn;
	public int MonsterExp;
	public int MonsterType;
	public int MonsterMoney;
	
	// Awake()
	void Awake() {
		if (instance == null) instance = this;
	}
	
	public void InPutMonster () {
		if(MainScene.instance.gameModeNum == 2){
			// Example: attack 30 gives 1.5, rounded to 2, so the enemy attacks with 32. Hit
			// points, money and experience get no bonus.
			int atkBonus = (int)Mathf.Round ((MonsterAtk * 0.05f));
			if(atkBonus < 1){
				atkBonus = 1;
			}
			int dfnBonus = (int)Mathf.Round ((MonsterDfn * 0.05f));
			if(dfnBonus < 1){
				dfnBonus = 1;
			}
			BattleManager.instance.EnemyListNum = MonsterListNum;
			BattleManager.instance.EnemyNum = MonsterNum;
			BattleManager.instance.EnemyLv = MonsterLv;
			BattleManager.instance.EnemyHp = MonsterHp;
			BattleManager.instance.EnemyAtk = MonsterAtk + atkBonus;
			BattleManager.instance.EnemyDfn = MonsterDfn + dfnBonus;
			BattleManager.instance.EnemyFullHp = MonsterFullHp;
			BattleManager.instance.EnemyType = MonsterType;
			BattleManager.instance.EnemyMoney = MonsterMoney;
			BattleManager.instance.EnemyExp = MonsterExp;
		}
		else if(MainScene.instance.gameModeNum == 1) {
			BattleManager.instance.EnemyListNum = MonsterListNum;
			BattleManager.instance.EnemyNum = MonsterNum;
			BattleManager.instance.EnemyLv = MonsterLv;
			BattleManager.instance.EnemyHp = MonsterHp;
			BattleManager.instance.EnemyAtk = MonsterAtk;
			BattleManager.instance.EnemyDfn = MonsterDfn;
			BattleManager.instance.EnemyFullHp = MonsterFullHp;
			BattleManager.instance.EnemyType = MonsterType;
			BattleManager.instance.EnemyMoney = MonsterMoney;
			BattleManager.instance.EnemyExp = MonsterExp;
		}
	}
	
	void OnTriggerEnter2D(Collider2D col) {		
		if (col.gameObject.tag == "Hero") {			
			InPutMonster ();
			BattleManager.instance.BattleFade.SetActive(true);	
			SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);	
			GameManager.instance.NormalUI[0].SetActive(false);	
			GameManager.instance.NormalUI[1].SetActive(false);		
			this.gameObject.SetActive(false);
			GameManager.instance.herowalkNum = 0;			
			// The one-second delay leaves the fade on screen before BattleManager.BattleStart
			// runs.
			Invoke ("FadeoutB", 1f);			
		}
	}
	
	public void FadeoutB () {		
		BattleManager.instance.BattleStart();
	}

	/// <summary>
	/// Same sequence as the trigger but without a collision check, for a battle started from code.
	/// </summary>
	public void BossBattleSet () {
		InPutMonster ();
		BattleManager.instance.BattleFade.SetActive(true);	
		SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.battleSnd);	
		GameManager.instance.NormalUI[0].SetActive(false);	
		GameManager.instance.NormalUI[1].SetActive(false);		
		this.gameObject.SetActive(false);
		GameManager.instance.herowalkNum = 0;			
		Invoke ("FadeoutB", 1f);		
	}

}
