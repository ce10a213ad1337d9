/*
 * Pickup trigger for a final-book skill. When the Hero-tagged collider enters, it stops the hero,
 * shows the skill object, plays a sound and records the skill given by finalBookskillNum.
 */
using UnityEngine;

public class FinalSkillBox : MonoBehaviour {

	public int finalBookskillNum;
	
	public GameObject finalBookSkillObj;
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Hero")
		{
			GameManager.instance.herowalkNum = 0;
			finalBookSkillObj.SetActive(true);
			SoundManager.instance.myAudio.PlayOneShot(SoundManager.instance.preSkillSnd);

			// Slots 0, 1 and 2 set finalBOn, finalSkillOn and finalVolOn. They also set the
			// inGameFinalbookLife entry that FinalBoxLife checks to hide the book.
			if(finalBookskillNum == 0)
			{
				GameManager.instance.finalBOn = 1;
				GameManager.instance.inGameFinalbookLife[0] = 1;
			}
			
			else if(finalBookskillNum == 1)
			{
				GameManager.instance.finalSkillOn = 1;
				GameManager.instance.inGameFinalbookLife[1] = 1;
			}
			
			else if(finalBookskillNum == 2)
			{
				GameManager.instance.finalVolOn = 1;
				GameManager.instance.inGameFinalbookLife[2] = 1;

			}
			// A deactivated object receives no further trigger calls, so the pickup fires once.
			// GameManager's UnPause runs 0.3 s later.
			gameObject.SetActive(false);
			GameManager.instance.Invoke("UnPause",0.3f);
		}
	}
}
