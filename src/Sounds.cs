/*
 * Plays one of three clips through the AudioSource on its own object: each method sets that
 * source's clip, then calls Play. Without an AudioSource on the object every call fails on null.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	public AudioClip BoxingBellSound;
	public AudioClip BoxLogoSound;
	public AudioClip RoundEndsTappingSound;

	public void BoxingBell(){
		gameObject.GetComponent<AudioSource>().clip = BoxingBellSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void BoxLogoSoundPlay(){
		gameObject.GetComponent<AudioSource>().clip = BoxLogoSound;
		gameObject.GetComponent<AudioSource>().Play();
	}

	public void RoundEndsTappingFunc(){
		gameObject.GetComponent<AudioSource>().clip = RoundEndsTappingSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
}
