/*
 * Trap that hurts the hero on trigger contact: it removes a tenth of full HP, refreshes the HP bar
 * and label, plays sound and blood effects, and at zero HP plays this trap's Dead animation and
 * ends the game.
 */
using UnityEngine;

public class TrapManager : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Hero") {
			// The cast truncates toward zero: FullHp 95 gives 9.5, so 9 damage.
			int dam = (int)(GameManager.instance.FullHp * 0.1);
			GameManager.instance.heroHp -= dam;
			GameManager.instance.heroHpBar.fillAmount = GameManager.instance.heroHp * 1.0f / GameManager.instance.FullHp;
			GameManager.instance.heroHpLabel.text = GameManager.instance.heroHp + " / " + GameManager.instance.FullHp;

            SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.clawSnd);
			GameManager.instance.trapBlood.GetComponent<Animator> ().SetTrigger ("Damage");
			if (GameManager.instance.heroHp <= 0) {
				this.gameObject.GetComponent<Animator> ().SetTrigger ("Dead");
				BattleManager.instance.Gameover ();
			}
		}
	}
}
