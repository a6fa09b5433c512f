/*
 * Plays the footstep clip through this object's AudioSource, but only when Player1Bool is set.
 */
using UnityEngine;

public class PlayerSounds : MonoBehaviour {
public AudioClip FoodStepSound;
public bool Player1Bool;


public void StepSounds(){
if(Player1Bool){
	gameObject.GetComponent<AudioSource>().clip = FoodStepSound;
gameObject.GetComponent<AudioSource>().Play();
}
	}




}
