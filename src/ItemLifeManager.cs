using UnityEngine;

/// <summary>
/// Shows or hides the floor's items from inGameItemLife, 1 meaning taken and 0 not; items[i]
/// matches slot i.
/// </summary>
public class ItemLifeManager : MonoBehaviour {

	public static ItemLifeManager instance;

	public GameObject[] items;

	void Awake() {
		if (instance == null) instance = this;
	}

	void Start () {
		// Deferred so the hiding runs after this frame's Start calls.
		Invoke ("Test", 0f);
	}

	public void Test () {
		for(int i = 0; i < items.Length; i++) {
			if(GameManager.instance.inGameItemLife[i] == 1){
				items[i].SetActive(false);
			}
			else if(GameManager.instance.inGameItemLife[i] == 0){
				items[i].SetActive(true);
			}
		}
	}
}
