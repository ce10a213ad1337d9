/*
 * Moves the player between floor scenes. A trigger sends the hero through a stair to the scene
 * named in sceneMoveName, and the FloorNF methods jump straight to the Gate or to a numbered
 * floor. Before each load the code shows the sceneMove object, writes the destination to
 * PlayerPrefs and resets heroSaveMapPostion to 0. The remaining public methods change values on
 * GameManager and then call its StatReset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StairMoveZone : MonoBehaviour
{
	public static StairMoveZone instance;
	public GameObject sceneMove;
	public string sceneMoveName;
	/// <summary>
	/// Written to PlayerPrefs as stageFloor when the hero uses this stair.
	/// </summary>
	public int stairNum;
	/// <summary>
	/// Stored both on SaveManager and in PlayerPrefs as upDownWhere; the FloorNF methods write 1 in
	/// its place.
	/// </summary>
	public int whereIam;

	public float stairxmap;
	public float stairymap;
	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		// Only objects tagged exactly Hero start the move; the string comparison is
		// case-sensitive.
		if (col.gameObject.tag == "Hero")
		{
			sceneMove.SetActive(true);
			SaveManager.instance.upDownWhere = whereIam;
			PlayerPrefs.SetInt("upDownWhere", whereIam);

			PlayerPrefs.SetInt("stageFloor", stairNum);
			PlayerPrefs.SetString("MapNumLoding", sceneMoveName);
			// The same scene name is stored under both MapNumLoding and mapName.
			PlayerPrefs.SetString("mapName", sceneMoveName);
			// Clears any stored save-point number, so the new scene finds 0 instead of the value
			// written by the last save.
			PlayerPrefs.SetInt("heroSaveMapPostion", 0);
			// LoadSceneAsync returns at once; the current scene keeps running until the new one
			// has loaded.
			SceneManager.LoadSceneAsync(sceneMoveName);
		}
	}
	/// <summary>
	/// Each FloorNF method writes the same five keys with its own scene name and floor number, e.g.
	/// Floor3F stores 3F and stageFloor 3, while Floor0F goes to the Gate scene with stageFloor 0.
	/// </summary>
	public void Floor0F()
	{
		sceneMove.SetActive(true);

		PlayerPrefs.SetString("MapNumLoding", "Gate");
		PlayerPrefs.SetInt("stageFloor", 0);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "Gate");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("Gate");
	}
	public void Floor1F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "1F");
		PlayerPrefs.SetInt("stageFloor", 1);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "1F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("1F");
	}
	public void Floor2F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "2F");
		PlayerPrefs.SetInt("stageFloor", 2);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "2F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("2F");
	}
	public void Floor3F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "3F");
		PlayerPrefs.SetInt("stageFloor", 3);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "3F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("3F");
	}
	public void Floor4F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "4F");
		PlayerPrefs.SetInt("stageFloor", 4);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "4F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("4F");
	}
	public void Floor5F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "5F");
		PlayerPrefs.SetInt("stageFloor", 5);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "5F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("5F");
	}
	public void Floor6F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "6F");
		PlayerPrefs.SetInt("stageFloor", 6);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "6F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("6F");
	}
	public void Floor7F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "7F");
		PlayerPrefs.SetInt("stageFloor", 7);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "7F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("7F");
	}
	public void Floor8F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "8F");
		PlayerPrefs.SetInt("stageFloor", 8);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "8F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("8F");
	}
	public void Floor9F()
	{
		sceneMove.SetActive(true);
		PlayerPrefs.SetString("MapNumLoding", "9F");
		PlayerPrefs.SetInt("stageFloor", 9);
		PlayerPrefs.SetInt("upDownWhere", 1);
		PlayerPrefs.SetString("mapName", "9F");
		PlayerPrefs.SetInt("heroSaveMapPostion", 0);
		SceneManager.LoadSceneAsync("9F");
	}
	/// <summary>
	/// Adds ten of each of three key kinds; eventKey is left unchanged.
	/// </summary>
	public void AllKey()
	{
		GameManager.instance.normalKey += 10;
		GameManager.instance.rareKey += 10;
		GameManager.instance.uniqeKey += 10;
		GameManager.instance.StatReset();
	}
	public void PlusMoney()
	{
		GameManager.instance.gold += 5000;
		GameManager.instance.StatReset();
	}
	public void HpFull()
	{
		GameManager.instance.heroHp = GameManager.instance.FullHp;
		GameManager.instance.StatReset();
	}
	/// <summary>
	/// Runs the same save routine a shop uses, without needing the save trigger.
	/// </summary>
	public void SavePotin()
	{
		TempSaveManager.instance.ShopSaveManager();
	}
	/// <summary>
	/// Example: at heroLv 3 this gives level 4, raises FullExp by 50 and FullHp by 100 and grants 5
	/// stat points, but heroHp itself is not refilled.
	/// </summary>
	public void LevelUPBtn()
	{
		GameManager.instance.heroLv += 1;
		GameManager.instance.FullExp += 50;
		GameManager.instance.statPoint += 5;
		GameManager.instance.FullHp += 100;
		GameManager.instance.StatReset();
	}
}
