/*
 * On start, mutes this AudioSource when musicSet is 1, unmutes it at 0, and leaves other values
 * alone.
 */
using UnityEngine;

public class MissLabel : MonoBehaviour
{
    private AudioSource myAudio;
	// Use this for initialization
	void Start ()
    {
        myAudio = GetComponent<AudioSource>();
		if (SoundManager.instance.musicSet == 0)
		{
			myAudio.mute = false;
		}
		else if (SoundManager.instance.musicSet == 1)
		{
			myAudio.mute = true;
		}
	}
}
