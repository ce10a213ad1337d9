using UnityEngine;

/// <summary>
/// Play time of the run in seconds. It starts from the saved "time" and grows with scaled time, so
/// it stands still while the game is paused.
/// </summary>
public class TimeManager : MonoBehaviour {

	public static TimeManager instance;

	public float time;
	public int minutes;
	public int seconds;

	void Awake() {
		if (instance == null) instance = this;
	}

	void Start () {
		time = PlayerPrefs.GetFloat("time");
	}

	void Update () {
		time += Time.deltaTime;
		minutes = (int)(time / 60);
		seconds = (int)(time % 60);
	}

	/// <summary>
	/// Called at save points.
	/// </summary>
	public void SaveTime () {
		PlayerPrefs.SetFloat("time", time);
	}
}
