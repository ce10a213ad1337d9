/*
 * Applies the same trap damage as TrapManager, but at zero HP the Dead animation plays on the
 * assigned multyObj instead of the trap itself, and then the game ends.
 */
using UnityEngine;

public class TrapMultyManager : MonoBehaviour {
	public GameObject multyObj;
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
				// multyObj has to be assigned, because it is read only when the hero dies.
				multyObj.GetComponent<Animator> ().SetTrigger ("Dead");
				BattleManager.instance.Gameover ();
			}
		}
	}
}
