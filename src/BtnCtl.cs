/*
 * On Hero contact, zeroes herowalkNum, sets lockNum[tempNum] to 1 and refreshes the locks, plays
 * the button sound, shows the popup, then schedules UnPause after 0.3 seconds.
 */
using UnityEngine;

public class BtnCtl : MonoBehaviour {

	public int tempNum;

	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Hero") {
			GameManager.instance.herowalkNum = 0;
			SwitchManager.instance.lockNum[tempNum] = 1;
			SwitchManager.instance.SetLockBtn();
			SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.btnSound);
			SwitchManager.instance.BtnUIIn.SetActive(true); //팝업창
			GameManager.instance.Invoke("UnPause" , 0.3f);
		}
	}

}
