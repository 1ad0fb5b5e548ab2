/*
 * Plays the click clip once through the object's own AudioSource.
 */
using UnityEngine;

public class MySoundManager : MonoBehaviour {
	public AudioClip SoundClick;
	
	public void PlaySoundClick () {
		gameObject.GetComponent<AudioSource>().PlayOneShot(SoundClick);
	}
}
