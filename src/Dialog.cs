/*
 * Holds the scene's dialog panels and character objects, and exposes parameterless methods that
 * toggle those panels, fire Animator triggers on the characters and set the hero's walk code on
 * GameManager. Awake sets the static instance only if it is still empty, so the first Dialog to
 * wake stays the shared one. Every index into CharactorAni and dialogs is fixed in code, so the
 * Inspector arrays must keep that order. RabitAni_5 starts a timed chain through TutoEnd and
 * DialogOff2.
 */
using UnityEngine;

public class Dialog : MonoBehaviour {

	public static Dialog instance;

	public GameObject[] dialogs;
	
	/// <summary>
	/// Slot 0 is driven by HeroAnimation, slot 1 by FairyAnimation and TutoEnd, and slot 2 by every
	/// RabitAni method. With fewer than three entries those calls throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] CharactorAni;

	void Awake()
	{
		if(instance == null)
			instance=this;
	}
	//rabit
	public void RabitAni()
	{
		CharactorAni[2].SetActive(true);
	}
	public void RabitAni_1()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("NT");
	}
	public void RabitAni_2()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("Trans");
	}
	public void RabitAni_3()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("MT");
	}
	public void RabitAni_4()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("Shock");
	}
	public void RabitAni_5()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("TeleBack");
		// TutoEnd runs 1 s later and schedules DialogOff2 1.2 s after that, so panels 5 and 4 swap
		// about 2.2 s after this call.
		Invoke("TutoEnd", 1f);
	}
	
	public void RabitAni_6()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("Scary");
	}

	public void RabitAni_7()
	{
		CharactorAni[2].GetComponent<Animator>().SetTrigger("Sc");
	}

	//Fairy
	public void FairyAnimation()
	{
		CharactorAni[1].GetComponent<Animator>().SetTrigger("Mouth");
	}
	
	public void HeroAnimation()
	{
		CharactorAni[0].GetComponent<Animator>().SetTrigger("Mouth");
	}

	public void HeroMoveUp()
	{
		// Each move method sets a walk code and schedules GameManager's NoStep by name. Up is 1,
		// down 2, right 3 and left 4. The _S variant waits 0.2 s instead of 0.5 s.
		GameManager.instance.herowalkNum = 1;
		GameManager.instance.Invoke("NoStep", 0.5f);
	}

	public void HeroMoveUp_S()
	{
		GameManager.instance.herowalkNum = 1;
		GameManager.instance.Invoke("NoStep", 0.2f);
	}

	public void HeroMoveDown()
	{
		GameManager.instance.herowalkNum = 2;
		GameManager.instance.Invoke("NoStep", 0.5f);
	}

	public void HeroMoveLeft()
	{
		GameManager.instance.herowalkNum = 4;
		GameManager.instance.Invoke("NoStep", 0.5f);
	}

	public void HeroMoveRight()
	{
		GameManager.instance.herowalkNum = 3;
		GameManager.instance.Invoke("NoStep", 0.5f);
	}

	public void HeroDialogs()
	{
		// The panel comes from DialogNum's shared DNum, so a DialogNum must exist and DNum must be
		// a valid index into dialogs.
		dialogs[DialogNum.instance.DNum].SetActive(true);
	}

	public void DialogOff()
	{
		dialogs[2].SetActive(true);
		dialogs[3].SetActive(false);
	}
	
	
	public void DialogOff3()
	{
		dialogs[2].SetActive(true);
		dialogs[6].SetActive(false);
	}
	
	public void TutoEnd()
	{
		CharactorAni[1].SetActive(true);
		// Translate with no Space argument moves the rabbit by (3, 8, 0) in its own local axes.
		CharactorAni[2].transform.Translate(3f,8f,0f);
		Invoke("DialogOff2", 1.2f);
	}
	
	public void DialogOff2()
	{
		dialogs[5].SetActive(true);
		dialogs[4].SetActive(false);
	}

	public void HeroMoveLRB()
	{
		// The question emotion is shown, and then both movement triggers are set on the hero
		// Animator in the same call.
		HeroEmotion_Question();
		GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("LeftRight");
		GameManager.instance.Hero.GetComponent<Animator>().SetTrigger("BackWalk");
	}

	public void HeroEmotion_Shock()
	{
		GameManager.instance.HeroEmotionAni.GetComponent<Animator>().SetTrigger("Sh");
	}

	public void HeroEmotion_Question()
	{
		GameManager.instance.HeroEmotionAni.GetComponent<Animator>().SetTrigger("Q");
	}

	public void HeroEmotion_Angry()
	{
		GameManager.instance.HeroEmotionAni.GetComponent<Animator>().SetTrigger("A");
	}

	public void HeroEmotion_Sience()
	{
		GameManager.instance.HeroEmotionAni.GetComponent<Animator>().SetTrigger("S");
	}

	public void HeroEmotion_Fun()
	{
		GameManager.instance.HeroEmotionAni.GetComponent<Animator>().SetTrigger("F");
	}
}
