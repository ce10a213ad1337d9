/*
 * Trigger zone that starts a floor event when the Hero-tagged collider enters, with the case
 * chosen by EventFloorManager.eventNumSel. Each case runs only while its eventLifeNum slot is 0.
 * Each case stops the hero by setting herowalkNum to 0 and shows the dialog blocker. Cases 4, 5
 * and 6 first set their slot to 1 and save it to PlayerPrefs, so they do not repeat in this or
 * later sessions. Case 7 only reads slot 6. Cases 6 and 7 also switch the background music to the
 * boss track.
 */
using UnityEngine;

public class EventArea : MonoBehaviour {
	

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Hero")
		{
			if(EventFloorManager.instance.eventNumSel == 4)
			{
				if(EventFloorManager.instance.eventLifeNum[2] == 0)
				{
					GameManager.instance.herowalkNum = 0;
					EventFloorManager.instance.eventLifeNum[2] = 1;
					// The key embeds the slot index, in the same pattern EventFloorManager.Start
					// uses to read each slot back.
					PlayerPrefs.SetInt ("MainEventLifeNum[2]", 1); 
					EventFloorManager.instance.eventDiaBlock.SetActive(true);
					EventFloorManager.instance.eventObj.GetComponent<Animator>().SetTrigger("Event0");
					// EventDiaOn6 shows the dialog 4 s after the Event0 animation starts. The
					// blocker stays on because EventDiaOn6 does not hide it.
					EventFloorManager.instance.Invoke("EventDiaOn6", 4f);

					
				}
			}
			else if(EventFloorManager.instance.eventNumSel == 5)
			{
				if(EventFloorManager.instance.eventLifeNum[3] == 0)
				{
					GameManager.instance.herowalkNum = 0;
					EventFloorManager.instance.eventLifeNum[3] = 1;
					PlayerPrefs.SetInt ("MainEventLifeNum[3]", 1); 
					EventFloorManager.instance.eventDiaBlock.SetActive(true);
					EventFloorManager.instance.eventDialog.SetActive(true);
				}
			}
			else if(EventFloorManager.instance.eventNumSel == 6)
			{
				if(EventFloorManager.instance.eventLifeNum[4] == 0)
				{
					GameManager.instance.herowalkNum = 0;
					EventFloorManager.instance.eventLifeNum[4] = 1;
					PlayerPrefs.SetInt ("MainEventLifeNum[4]", 1); 
					EventFloorManager.instance.eventDiaBlock.SetActive(true);
					EventFloorManager.instance.eventObj.GetComponent<Animator>().SetTrigger("Event0");
					EventFloorManager.instance.Invoke("EventDiaOn6", 4f);
					// Swaps the clip on the shared background AudioSource and restarts it from the
					// beginning.
					SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBgm;
					SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
				}
			}
			else if(EventFloorManager.instance.eventNumSel == 7)
			{
				if(EventFloorManager.instance.eventLifeNum[6] == 0)
				{
					GameManager.instance.herowalkNum = 0;
					EventFloorManager.instance.eventDiaBlock.SetActive(true);
					EventFloorManager.instance.eventObj.GetComponent<Animator>().SetTrigger("Event0");
					// This case waits 2.5 s, shorter than the 4 s used by cases 4 and 6.
					EventFloorManager.instance.Invoke("EventDiaOn6", 2.5f);
					SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.BossBgm;
					SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
				}
			}
		}	
	}
}
