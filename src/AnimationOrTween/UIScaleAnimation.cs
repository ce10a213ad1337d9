/*
 * Pops an object open each time it is enabled: Awake and close collapse its scale to zero,
 * OnEnable starts a delayed scale tween toward scaleTo, and close also deactivates the object so
 * the next enable replays the pop.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
public class UIScaleAnimation : MonoBehaviour
{
	private float duration = 0.2f;
	private float startDelay = 0.2f;
	private Vector3 scaleTo = new Vector3 (1f, 1f, 1f);
	/// <summary>
	/// Keys rise from 0 to 1.2 at time 0.7, then settle at 1, so the scale overshoots before it
	/// rests.
	/// </summary>
	private AnimationCurve animationCurve = new AnimationCurve (new Keyframe (0f, 0f, 0f, 1f), new Keyframe (0.7f, 1.2f, 1f, 1f), new Keyframe (1f, 1f, 1f, 0f));

	void Awake(){
		// Only zeroed here: deactivating would stop the first activation before its OnEnable.
		this.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
	}

	void OnEnable ()
	{
		open ();
	}

	void OnDisable ()
	{
		close ();
	}

	private void open ()
	{
		init ();
	}

	private void init ()
	{
		TweenScale ts = TweenScale.Begin (gameObject, duration, scaleTo);
		ts.duration = duration;
		ts.delay = startDelay;
		ts.animationCurve = animationCurve;
	}

	public void close ()
	{
		setDisable ();
	}

	private void setDisable(){
		this.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
		this.gameObject.SetActive (false);
	}
}
