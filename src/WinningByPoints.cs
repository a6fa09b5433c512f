/*
 * Ends a fight decided on points. WinPoints restores the main camera, hides the KO image, mini
 * game, combo bar and border, and plays the boxing-logo sound and animation. It also disables the
 * input, AI, touch, movement and timer components it references. A special career case then hands
 * off to WinCareerScript. Otherwise the winner plays VictoryJump, the loser gets DefeatBool, and
 * after half a second LastCam stops animations, restores normal time and sets
 * WinScript.StartWinBoardBool so WinScript's Update brings in the win cameras.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinningByPoints : MonoBehaviour {
	
	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	
	public GameObject Player1;
	public GameObject Player2;
	
	public GameObject MainCamera;
	
	private bool Playerbool;
	
	public GameObject BoxingLogo;
	
	public GameObject SoundsGO;

	public GameObject KOImage;
	
	public GameObject MiniGameGO;
	
	public GameObject BigBorderGO;
	
	public GameObject ComboBarGO;
	
	public GameObject GameLogicGO;
	
	
	public int Player1Points;
	public int Player2Points;
	

	
	public void WinPoints(){
		
		MainCamera.SetActive(true);
		
		KOImage.SetActive(false);
		MiniGameGO.SetActive(false);
		ComboBarGO.SetActive(false);
		BigBorderGO.SetActive(false);
		
		
		SoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
		BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
		
		Player1.GetComponent<InputScript>().enabled = false;
		GetComponent<TouchScript>().enabled = false;
		
		Player2.GetComponent<AI>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
		
		gameObject.GetComponent<StartScript>().DisableAI();
		gameObject.GetComponent<StartScript>().DisableInputScript();
		
		gameObject.GetComponent<PlayerMovement>().enabled = false;
		gameObject.GetComponent<RoundTimer>().enabled = false;
		
		gameObject.GetComponent<TouchScript>().enabled = false;
		
		// Ties count as a player 1 win; for example, 5 to 5 takes this branch.
		if(Player1Points >= Player2Points){
			
			// Applies only at CareerStage 79 and only when the opponent's displayed name equals
			// that exact string. This path skips the victory animation and StartFirstCam, so
			// WinScript's camera sequence is not started from here.
			if(PlayerPrefs.GetInt("CareerStage") == 79 && GameLogicGO.GetComponent<RoundPoints>().Player2Name.text == "Bradley"){
				
				//Bradley second win.
				
				PlayerPrefs.SetInt("SecondCareer", 1);
				// Resetting CareerStage to 0 also makes WinCareerScript pick the regular win board
				// over the ending border.
				PlayerPrefs.SetInt("CareerStage", 0);
				
				GameLogicGO.GetComponent<WinCareerScript>().WinCareerFunction();
				
				
				
			}else{
			
			Player1.GetComponent<Animator>().Play("VictoryJump");
			Player2.GetComponent<Animator>().SetBool("DefeatBool", true);

			StartCoroutine(StartFirstCam());
				
				
			}
		}else{
			
			Player1.GetComponent<Animator>().SetBool("DefeatBool", true);
			Player2.GetComponent<Animator>().Play("VictoryJump");
			// Records in WinScript's public flag that player 1 lost.
			GetComponent<WinScript>().Player1KOs = true;
			
			StartCoroutine(StartFirstCam());
			
		}
	}
	
	IEnumerator StartFirstCam() {
		
		// WaitForSeconds runs on scaled time, so a timeScale below 1 here stretches the delay;
		// LastCam resets timeScale to 1 afterwards.
		yield return new WaitForSeconds(0.50f);
		
		LastCam();
		
	}
	
	void LastCam(){
		
		
		
		gameObject.GetComponent<StartFightScript>().DisableAnimations();
		Time.timeScale = 1f;
		
		gameObject.GetComponent<WinScript>().StartWinBoardBool = true;
		
	}
	
}
