/*
 * Hides its own GameObject and rewinds every assigned NGUI alpha, position and scale tween to its
 * start, then replays it forward, so the object animates from the beginning the next time it is
 * shown.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour {
	
	public TweenAlpha[] Tweenap;
	public TweenPosition[] Tweenps;
	public TweenScale[] Tweensc;
	
	public void ResetAlphaTween() 
	{
		for(int n=0 ; n<Tweenap.Length ; ++n)
		{
			Tweenap[n].ResetToBeginning(); 
			Tweenap[n].PlayForward();
		}
	}
	
	public void ResetPositionTween() 
	{
		for(int n=0 ; n<Tweenps.Length ; ++n)
		{
			Tweenps[n].ResetToBeginning(); 
			Tweenps[n].PlayForward();
		}
	}
	
	public void ResetScaleTween() 
	{
		for(int n=0 ; n<Tweensc.Length ; ++n)
		{
			Tweensc[n].ResetToBeginning(); 
			Tweensc[n].PlayForward();
		}
	}
	
	/// <summary>
	/// Deactivates first, then restarts the tweens. Each of the three arrays must be assigned and
	/// free of null elements, or the reset loops throw.
	/// </summary>
	public void Destroythis(){
		this.gameObject.SetActive(false);
		ResetAlphaTween();
		ResetPositionTween();
		ResetScaleTween();
	}
}
