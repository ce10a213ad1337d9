using UnityEngine;

/// <summary>
/// Counts the UI layers open over the scene; the back key closes them one by one.
/// </summary>
public class BackBtn : MonoBehaviour {

	public static BackBtn instance;

	public int btnBack;

	void Awake() {
		if (instance == null) instance = this;
	}
}
