/*
 * Drives the end-of-fight sequence on the game-logic object. Win freezes play by turning off AI,
 * input, movement, the round timer and StartScript, starts ReplayScript's first camera, and hides
 * the fight HUD. ActivaceWinAgain brings the HUD and StartScript back while keeping both fighters'
 * control off. Once StartWinBoardBool is set from outside, Update counts time: past 1.5 seconds it
 * may request one full-screen ad, and past 2.5 seconds it switches to the first win camera,
 * followed by the second one 2.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinScript : MonoBehaviour {
	
	public GameObject HidePlayerBorder;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject OldCarema;
	public GameObject WinCamera1;
	public GameObject WinCamera2;
	public GameObject SoundGO;
	public GameObject BigBorderGO;
	public GameObject ButtonsGO;
	public GameObject ButtonsGO1;
	public GameObject ButtonsGO2;
	public GameObject ButtonsGO3;
	public GameObject KOBarBorder1;
	public GameObject KOBarBorder2;
	public GameObject SuperPunchBorder;
	
	/// <summary>
	/// WinningByPoints sets this; Update clears it at the camera switch, so each setting runs the
	/// sequence once.
	/// </summary>
	public bool StartWinBoardBool;
	/// <summary>
	/// Seconds elapsed since StartWinBoardBool was seen true; reset to 0 after the camera switch.
	/// </summary>
	private float timer;
	
	public bool Player1KOs;
	
	/// <summary>
	/// Only ever set to true in this class, so at most one ad request is made for the component's
	/// lifetime.
	/// </summary>
	private bool CallCommercialOnceBool;

	public void Win (bool Player1KO){
		
		gameObject.GetComponent<StartScript>().DisableAI();
		gameObject.GetComponent<StartScript>().DisableInputScript();
		
		gameObject.GetComponent<PlayerMovement>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		gameObject.GetComponent<StartScript>().enabled = false;
		
		// Stored before the ReplayScript call; WinningByPoints also writes this field directly,
		// setting it to true when player 2 wins on points.
		Player1KOs = Player1KO;
		
		GetComponent<ReplayScript>().FirsCamStart(Player1KOs);
		
		//Hide elements
		
		BigBorderGO.SetActive(false);
		ButtonsGO.SetActive(false);
		ButtonsGO1.SetActive(false);
		ButtonsGO2.SetActive(false);
		ButtonsGO3.SetActive(false);
		KOBarBorder1.SetActive(false);
		KOBarBorder2.SetActive(false);
		SuperPunchBorder.SetActive(false);
	}
	
	public void WinAnimation(bool DoItOnce){

	}
	
	IEnumerator StartWinCam2(float waitTime) {
		
		yield return new WaitForSeconds(waitTime);
		
		WinCamera2.SetActive(true);
		WinCamera1.SetActive(false);
		
		
		
	}
	
	public void ActivaceWinAgain(){
		
		gameObject.GetComponent<StartScript>().enabled = true;
		
		//Show elements
		
		BigBorderGO.SetActive(true);
		ButtonsGO.SetActive(true);
		ButtonsGO1.SetActive(true);
		ButtonsGO2.SetActive(true);
		ButtonsGO3.SetActive(true);
		KOBarBorder1.SetActive(true);
		KOBarBorder2.SetActive(true);
		SuperPunchBorder.SetActive(true);
		
		// Both fighters stay without control even though the HUD returns.
		Player2.GetComponent<AI>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
		
		Player1.GetComponent<InputScript>().enabled = false;
		
		
		Player2.GetComponent<HealthScript>().SendKoOnce = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(StartWinBoardBool == true){
		
			 timer += Time.deltaTime;
			 
			 
			 // Needs more than 1.5 seconds elapsed, a stored NoCommercial of 0 (a missing key also
			 // reads as 0), and no earlier request from this component.
			 if(timer > 1.50f && PlayerPrefs.GetInt("NoCommercial") == 0 && CallCommercialOnceBool == false){
			 	
			 	//Call Commercial
			 	
			 	gameObject.GetComponent<GameSceneADS>().TestFullScreen();
			 	
			 	
			 	CallCommercialOnceBool = true;
			 }
			
			
			
			// Tested after the ad check in the same frame, so the ad request always comes first,
			// at worst in the same frame.
			if(timer > 2.50f){
				
				Debug.Log("LastCAM!!!!");
				
				OldCarema.SetActive(false);
				WinCamera1.SetActive(true);
				HidePlayerBorder.SetActive(false);
				StartWinBoardBool = false;
				
				// The second camera takes over 2.5 seconds later, roughly five seconds after
				// StartWinBoardBool was set.
				StartCoroutine(StartWinCam2(2.5f));
				
				timer = 0;
			}
		}
	}
}
