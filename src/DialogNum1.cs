/*
 * Sets a label's text to the entry of dialogLabels chosen by MainScene's current language code. It
 * does this when the object starts and again each time it is enabled. MainScene.instance must
 * already exist, or both methods throw.
 */
using UnityEngine;

public class DialogNum1 : MonoBehaviour 
{
	public UILabel mainLabel;

	public string[] dialogLabels;

	void Start()
	{
		// Codes 0 through 8 each pick the entry with the same index, and any other code leaves the
		// label unchanged. dialogLabels needs nine entries to cover every code.
		if(MainScene.instance.mLanguage == 0)
		{
			mainLabel.text = ""+  dialogLabels[0];
		}
		else if(MainScene.instance.mLanguage == 1)
		{
			mainLabel.text = ""+  dialogLabels[1];
		}
		else if(MainScene.instance.mLanguage == 2)
		{
			mainLabel.text = ""+  dialogLabels[2];
		}
		else if(MainScene.instance.mLanguage == 3)
		{
			mainLabel.text = ""+  dialogLabels[3];
		}
		else if(MainScene.instance.mLanguage == 4)
		{
			mainLabel.text = ""+  dialogLabels[4];
		}
		else if(MainScene.instance.mLanguage == 5)
		{
			mainLabel.text = ""+  dialogLabels[5];
		}
		else if(MainScene.instance.mLanguage == 6)
		{
			mainLabel.text = ""+  dialogLabels[6];
		}
		else if(MainScene.instance.mLanguage == 7)
		{
			mainLabel.text = ""+  dialogLabels[7];
		}
		else if(MainScene.instance.mLanguage == 8)
		{
			mainLabel.text = ""+  dialogLabels[8];
		}
	}

	/// <summary>
	/// Repeats Start's lookup so a language chosen while the object was inactive shows when it is
	/// re-enabled. On the first activation Unity calls OnEnable before Start, so both write the
	/// same text.
	/// </summary>
	void OnEnable()
	{
		if(MainScene.instance.mLanguage == 0)
		{
			mainLabel.text = ""+  dialogLabels[0];
		}
		else if(MainScene.instance.mLanguage == 1)
		{
			mainLabel.text = ""+  dialogLabels[1];
		}
		else if(MainScene.instance.mLanguage == 2)
		{
			mainLabel.text = ""+  dialogLabels[2];
		}
		else if(MainScene.instance.mLanguage == 3)
		{
			mainLabel.text = ""+  dialogLabels[3];
		}
		else if(MainScene.instance.mLanguage == 4)
		{
			mainLabel.text = ""+  dialogLabels[4];
		}
		else if(MainScene.instance.mLanguage == 5)
		{
			mainLabel.text = ""+  dialogLabels[5];
		}
		else if(MainScene.instance.mLanguage == 6)
		{
			mainLabel.text = ""+  dialogLabels[6];
		}
		else if(MainScene.instance.mLanguage == 7)
		{
			mainLabel.text = ""+  dialogLabels[7];
		}
		else if(MainScene.instance.mLanguage == 8)
		{
			mainLabel.text = ""+  dialogLabels[8];
		}
	}
}
