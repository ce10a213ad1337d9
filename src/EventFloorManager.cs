/*
 * Runs the scripted events of the current floor. eventNumSel selects which event this scene's
 * manager handles, and eventLifeNum records which one-shot events have played; Start reloads it
 * from saved prefs. Other scripts reach the manager through the static instance. Most public
 * methods are small hooks that show or hide the dialog and blocker objects, fire numbered Animator
 * triggers on eventObj and eventObj2, or schedule such a hook with Invoke after a fixed delay.
 * Start also shows or hides the sixth-floor object according to GameManager.eventKey.
 */
using UnityEngine;

public class EventFloorManager : MonoBehaviour {

	public static EventFloorManager instance;

	public int eventNumSel;

	public GameObject eventObj;
	
	public GameObject eventObj2;
	
	public GameObject eventDialog;

	public GameObject eventDialog2;
	
	public GameObject heroMouth;

	public GameObject heroMouth2;
	
	public GameObject zerdiaMouth;

	/// <summary>
	/// Per-event flags: 0 means not yet played, 1 means played. The array must be at least as long
	/// as MainScene.MainEventLifeNum, because Start fills it up to that length.
	/// </summary>
	public int[] eventLifeNum;

	public GameObject[] eventHelpObj;

	public GameObject eventDiaBlock;

	public GameObject[] SixthFloorObj;

	public int LastBossNum;

	void Awake()
	{
		if(instance == null)
			instance=this;
	}

	void Start()
	{
		// Each slot reloads from the key MainEventLifeNum[i], so events finished in an earlier
		// session stay finished.
		for (int i = 0; i<MainScene.instance.MainEventLifeNum.Length; i++)
		{
			eventLifeNum [i] = PlayerPrefsElite.GetInt("MainEventLifeNum["+i+"]");
		}
	

		// Event 2 shows its dialog at once. Event 3 shows the blocker, starts Event0, and 4 s
		// later calls EventDiaOn, which opens the dialog and hides the blocker. Both mark and save
		// their slot first, so each runs once.
		if(eventNumSel == 2)
		{
			if(eventLifeNum[0] == 0)
			{
				eventLifeNum[0] = 1;
				PlayerPrefs.SetInt ("MainEventLifeNum[0]", 1);
				eventDialog.SetActive(true);
			}
		}
		else if(eventNumSel == 3)
		{
			if(eventLifeNum[1] == 0)
			{
				eventLifeNum[1] = 1;
				PlayerPrefs.SetInt ("MainEventLifeNum[1]", 1);
				eventDiaBlock.SetActive(true);
				eventObj.GetComponent<Animator>().SetTrigger("Event0");
				Invoke("EventDiaOn", 4f);

			}
		}
		else if(eventNumSel == 6)
		{
			// eventKey 1 shows the object and 0 hides it; any other value leaves its scene state.
			if(GameManager.instance.eventKey == 0)
			{
				SixthFloorObj[0].SetActive(false);
			}
			else if(GameManager.instance.eventKey == 1)
			{
				SixthFloorObj[0].SetActive(true);
			}
		}

		// After the off-on or on-off pair, the object ends active when eventKey is 1 and inactive
		// when it is 0. When the object was already in that final state, the pair still passes its
		// scripts through OnDisable and OnEnable, or OnEnable and OnDisable.
		if(GameManager.instance.FloorNum == 6)
		{
			if(GameManager.instance.eventKey == 1)
			{
				SixthFloorObj[0].SetActive(false);
				SixthFloorObj[0].SetActive(true);
			}
			else if(GameManager.instance.eventKey == 0)
			{
				SixthFloorObj[0].SetActive(true);
				SixthFloorObj[0].SetActive(false);
			}
		}

		
	}

	public void LastBossNumUp()
	{
		// Assigns 1 rather than incrementing, so repeated calls keep it at 1.
		LastBossNum =1;

	}

	public void EventDiaOn6()
	{
		eventDialog.SetActive(true);
	}

	public void EventDiaOn()
	{
		eventDialog.SetActive(true);
		eventDiaBlock.SetActive(false);
	}

	/// <summary>
	/// Hides the dialog but turns the blocker on. The blocker stays shown until EventDiaOn,
	/// EventDiaOn2 or UpEventBlockOff hides it.
	/// </summary>
	public void EventDiaOff()
	{
		eventDialog.SetActive(false);
		
		eventDiaBlock.SetActive(true);
	}

	public void EventDiaBlockOn()
	{
		eventDiaBlock.SetActive(true);
	}

	public void EventDiaOn2()
	{
		eventDialog2.SetActive(true);
		
		eventDiaBlock.SetActive(false);
	}
	
	/// <summary>
	/// Each delay method only schedules a show method by name. delayEvent4 and delayEvent5 are
	/// identical. delayEvent3, delayEvent6 and delayEvent7 share a target and differ only in delay:
	/// 4 s, 2.5 s and 1 s.
	/// </summary>
	public void delayEvent()
	{
		Invoke("UpEventDialog", 10f);
	}

	public void delayEvent2()
	{
		Invoke("UpEventDialog2", 4f);
	}

	public void delayEvent3()
	{
		Invoke("UpEventDialog3", 4f);
	}

	public void delayEvent4()
	{
		Invoke("UpEventDialog4", 2.5f);
	}

	public void delayEvent5()
	{
		Invoke("UpEventDialog4", 2.5f);
	}

	public void delayEvent6()
	{
		Invoke("UpEventDialog3", 2.5f);
	}

	public void delayEvent7()
	{
		Invoke("UpEventDialog3", 1f);
	}

	public void DelayEventOff()
	{
		Invoke("UpEventBlockOff", 1f);
	}

	public void DelayEpilogOff()
	{
		Invoke("EpilogOn",3f);
	}

	/// <summary>
	/// Fires the matching numbered eventObj trigger 3 s later.
	/// </summary>
	public void Ani01Delay()
	{
		Invoke("EventOn01",3f);
	}

	public void Ani03Delay()
	{
		Invoke("EventOn03",3f);
	}

	public void Ani11Delay()
	{
		Invoke("EventOn11", 3f);
	}

	public void EpilogOn()
	{
		eventHelpObj[0].SetActive(true);
	}

	public void UpEventBlockOff()
	{
		eventDiaBlock.SetActive(false);
	}
	
	/// <summary>
	/// Also shows the first help object, so eventHelpObj needs at least one entry.
	/// </summary>
	public void UpEventDialog()
	{
		eventDialog.SetActive(true);
		
		eventHelpObj[0].SetActive(true);
	}
	
	public void UpEventDialog2()
	{
		eventDialog.SetActive(true);
	}
	
	public void UpEventDialog3()
	{
		eventDialog.SetActive(true);
	}
	public void UpEventDialog4()
	{
		eventDialog2.SetActive(true);
	}
	
	public void HeroMouthMove()
	{
		heroMouth.GetComponent<Animator>().SetTrigger("Mouth");
	}

	public void HeroMouthMove2()
	{
		heroMouth2.GetComponent<Animator>().SetTrigger("Mouth");
	}

	public void ZerdiaMouthMove()
	{
		zerdiaMouth.GetComponent<Animator>().SetTrigger("Mouth");
	}

	/// <summary>
	/// Each EventOn method fires trigger EventN on eventObj's Animator, for example EventOn012
	/// fires Event12. GetComponent runs on every call, so eventObj must keep its Animator.
	/// </summary>
	public void EventOn00()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event0");
	}
	public void EventOn01()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event1");
	}
	public void EventOn02()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event2");
	}
	public void EventOn03()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event3");
	}
	public void EventOn04()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event4");
		
	}
	public void EventOn05()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event5");
		
	}
	public void EventOn06()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event6");
		
	}
	public void EventOn07()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event7");
		
	}
	public void EventOn08()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event8");
		
	}
	public void EventOn09()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event9");
		
	}
	public void EventOn10()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event10");
		
	}
	public void EventOn11()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event11");
		
	}
	public void EventOn012()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event12");
		
	}
	public void EventOn13()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event13");
		
	}
	public void EventOn14()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event14");
		
	}
	public void EventOn15()
	{
		eventObj.GetComponent<Animator>().SetTrigger("Event15");
	}

	/// <summary>
	/// The _1 variants fire the same trigger names, Event0 to Event11, on eventObj2 instead.
	/// </summary>
	public void EventOn00_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event0");
	}
	public void EventOn01_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event1");
	}
	public void EventOn02_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event2");
	}
	public void EventOn03_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event3");
	}
	public void EventOn04_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event4");
		
	}
	public void EventOn05_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event5");
		
	}
	public void EventOn06_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event6");
		
	}
	public void EventOn07_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event7");
		
	}
	public void EventOn08_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event8");
		
	}
	public void EventOn09_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event9");
		
	}
	public void EventOn10_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event10");
		
	}
	public void EventOn11_1()
	{
		eventObj2.GetComponent<Animator>().SetTrigger("Event11");

	}
	
	public void EventObjOff()
	{
		eventObj.SetActive(false);
	}

	public void EventObj2Off()
	{
		eventObj2.SetActive(false);
	}

	/// <summary>
	/// Saves the key as well as setting it. With the key at 1, the next Start on floor 6 makes
	/// SixthFloorObj[0] active.
	/// </summary>
	public void EventKeyGet()
	{
		GameManager.instance.eventKey = 1;
		PlayerPrefs.SetInt ("eventKey", 1);
	}

	public void Block6floor()
	{
		SixthFloorObj[0].SetActive(true);
	}

	public void NonBattleBGM()
	{
		// Puts the shared background source back on the non-battle clip after the boss track set
		// by EventArea.
		SoundManager.instance.normalBg.GetComponent<AudioSource>().clip = SoundManager.instance.nonBattleBg;
		SoundManager.instance.normalBg.GetComponent<AudioSource>().Play();
	}
}
