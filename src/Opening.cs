/*
 * Plays btnSound once through the AudioSource that Start takes from this object.
 */
using UnityEngine;

public class Opening : MonoBehaviour {
	
	public AudioSource myAudio;
	
	public AudioClip btnSound;
	
	void Start () {
		myAudio = GetComponent<AudioSource>();
	}
	
	public void ButtonSnd () {
		myAudio.PlayOneShot(btnSound);
	}
	
}
