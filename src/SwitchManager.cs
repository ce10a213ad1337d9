/*
 * Shows the state of four locks and a big door from lockNum, where 1 means a lock is set. Start
 * loads lockNum from four PlayerPrefs keys. SetLockBtn redraws from the values already in lockNum,
 * so callers change lockNum and then call it. TempSaveManager writes the array back on floor 4.
 */
using UnityEngine;

public class SwitchManager : MonoBehaviour
{
	public static SwitchManager instance;
	public GameObject[] mainLock;
	public GameObject[] BtnOff;
	public GameObject[] BtnOn;
	public GameObject BigDoor;
	public GameObject BtnUIIn;
	/// <summary>
	/// Must hold at least four entries, as must mainLock, BtnOn and BtnOff.
	/// </summary>
	public int[] lockNum;

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}
	void Start()
	{
		// Missing keys read as 0, so a new game starts with every lock at 0 and the door shown.
		lockNum[0] = PlayerPrefs.GetInt("MainLockNum[0]");
		lockNum[1] = PlayerPrefs.GetInt("MainLockNum[1]");
		lockNum[2] = PlayerPrefs.GetInt("MainLockNum[2]");
		lockNum[3] = PlayerPrefs.GetInt("MainLockNum[3]");

		// The door hides only when all four are 1 and shows only when all four are 0; a mix such
		// as 1,0,1,1 leaves it as it was.
		if (lockNum[0] == 1 & lockNum[1] == 1 & lockNum[2] == 1 & lockNum[3] == 1)
		{
			BigDoor.SetActive(false);
		}
		else if (lockNum[0] == 0 & lockNum[1] == 0 & lockNum[2] == 0 & lockNum[3] == 0)
		{
			BigDoor.SetActive(true);
		}
		// For each lock, 0 hides mainLock and BtnOff and shows BtnOn; any other value shows
		// mainLock and BtnOff and hides BtnOn.
		if (lockNum[0] == 0)
		{
			mainLock[0].SetActive(false);
			BtnOn[0].SetActive(true);
			BtnOff[0].SetActive(false);
		}
		else
		{
			mainLock[0].SetActive(true);
			BtnOn[0].SetActive(false);
			BtnOff[0].SetActive(true);
		}
		if (lockNum[1] == 0)
		{
			mainLock[1].SetActive(false);
			BtnOn[1].SetActive(true);
			BtnOff[1].SetActive(false);
		}
		else
		{
			mainLock[1].SetActive(true);
			BtnOn[1].SetActive(false);
			BtnOff[1].SetActive(true);
		}
		if (lockNum[2] == 0)
		{
			mainLock[2].SetActive(false);
			BtnOn[2].SetActive(true);
			BtnOff[2].SetActive(false);
		}
		else
		{
			mainLock[2].SetActive(true);
			BtnOn[2].SetActive(false);
			BtnOff[2].SetActive(true);
		}
		if (lockNum[3] == 0)
		{
			mainLock[3].SetActive(false);
			BtnOn[3].SetActive(true);
			BtnOff[3].SetActive(false);
		}
		else
		{
			mainLock[3].SetActive(true);
			BtnOn[3].SetActive(false);
			BtnOff[3].SetActive(true);
		}
	}
	/// <summary>
	/// Repeats Start's display rules from the current lockNum without reading PlayerPrefs.
	/// </summary>
	public void SetLockBtn()
	{
		if (lockNum[0] == 1 & lockNum[1] == 1 & lockNum[2] == 1 & lockNum[3] == 1)
		{
			BigDoor.SetActive(false);
		}
		else if (lockNum[0] == 0 & lockNum[1] == 0 & lockNum[2] == 0 & lockNum[3] == 0)
		{
			BigDoor.SetActive(true);
		}
		if (lockNum[0] == 0)
		{
			mainLock[0].SetActive(false);
			BtnOn[0].SetActive(true);
			BtnOff[0].SetActive(false);
		}
		else
		{
			mainLock[0].SetActive(true);
			BtnOn[0].SetActive(false);
			BtnOff[0].SetActive(true);
		}
		if (lockNum[1] == 0)
		{
			mainLock[1].SetActive(false);
			BtnOn[1].SetActive(true);
			BtnOff[1].SetActive(false);
		}
		else
		{
			mainLock[1].SetActive(true);
			BtnOn[1].SetActive(false);
			BtnOff[1].SetActive(true);
		}
		if (lockNum[2] == 0)
		{
			mainLock[2].SetActive(false);
			BtnOn[2].SetActive(true);
			BtnOff[2].SetActive(false);
		}
		else
		{
			mainLock[2].SetActive(true);
			BtnOn[2].SetActive(false);
			BtnOff[2].SetActive(true);
		}
		if (lockNum[3] == 0)
		{
			mainLock[3].SetActive(false);
			BtnOn[3].SetActive(true);
			BtnOff[3].SetActive(false);
		}
		else
		{
			mainLock[3].SetActive(true);
			BtnOn[3].SetActive(false);
			BtnOff[3].SetActive(true);
		}
	}




}
