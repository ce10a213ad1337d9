/*
 * Shows or hides the final-book object for the current stage floor, depending on whether
 * GameManager marks it as collected. Start reloads MainScene.finalBooklife from saved prefs and
 * then runs Test through Invoke with zero delay, so Test runs after Start returns, not inside it.
 */
using UnityEngine;

public class FinalBoxLife : MonoBehaviour {

	public GameObject[] finalBook;

	void Start () 
	{
		for (int i=0;i<MainScene.instance.finalBooklife.Length;i++)
		{
			MainScene.instance.finalBooklife[i] = PlayerPrefsElite.GetInt("finalBooklife["+i+"]");
		}
		Invoke("Test",0f);
	}
	

	
	public void Test()
	{
		// Floors 2, 5 and 8 map to book slots 0, 1 and 2. A value of 1 hides the book and 0 shows
		// it; other floors or values change nothing. The check reads
		// GameManager.inGameFinalbookLife, not the values loaded in Start.
		if(MainScene.instance.stageFloor == 2)
		{
			if(GameManager.instance.inGameFinalbookLife[0] == 1)
			{
				
				finalBook[0].SetActive(false);
			}
			else if(GameManager.instance.inGameFinalbookLife[0] == 0)
			{
				finalBook[0].SetActive(true);
			}
		}
		else if(MainScene.instance.stageFloor == 5)
		{
			if(GameManager.instance.inGameFinalbookLife[1] == 1 )
			{
				finalBook[1].SetActive(false);
			}
			else if(GameManager.instance.inGameFinalbookLife[1] == 0)
			{
				finalBook[1].SetActive(true);
			}
		}
		else if(MainScene.instance.stageFloor == 8)
		{
			if(GameManager.instance.inGameFinalbookLife[2] == 1 )
			{
				finalBook[2].SetActive(false);
			}
			else if(GameManager.instance.inGameFinalbookLife[2] == 0)
			{
				finalBook[2].SetActive(true);
			}
		}

	}
}
