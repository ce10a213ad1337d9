/*
 * Holds the shared index DNum that Dialog.HeroDialogs uses to pick a panel.
 */
using UnityEngine;

public class DialogNum : MonoBehaviour {

	public static DialogNum instance;

	public int DNum;

	void Awake()
	{
		if(instance == null)
			instance=this;
	}
}
