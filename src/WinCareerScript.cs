/*
 * Stages the end-of-career celebration. Awake removes the celebration objects and disables this
 * component unless saved career, tournament or last-scene values mark a finishing match.
 * WinCareerFunction poses player 1 and swaps in the celebration camera and belt, then waits ten
 * seconds. One second after that, it switches to the second ending camera, destroys the listed
 * leftovers, and shows either the ending border or the regular win board.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinCareerScript : MonoBehaviour {
	
	public Vector3 PositionOfPlayer;
	public Vector3 RotationOfPlayer;
	
	public GameObject CelebrationCareerCam;
	public GameObject AllENDGO;
	public GameObject BeltGO;
	public GameObject Player2GO;
	public GameObject Player1GO;
	public GameObject CoachGO1;
	public GameObject CoachGO2;
	public GameObject RIngGO;
	public GameObject EndCarrerCam2GO;
	public GameObject EndingBorderGO;
	public GameObject RegularWinBoardGO;
	
	public GameObject[] DestroyCareerEndingStuff;



	void Awake () {
		
		int CurrCareerStage = PlayerPrefs.GetInt("CareerStage");
	
		// The setup is kept if any single test matches: CareerStage 79, TournamentStage 2, or
		// LastScene 2 or 16.
		if(CurrCareerStage != 79 && PlayerPrefs.GetInt("TournamentStage") != 2 && PlayerPrefs.GetInt("LastScene") != 2 && PlayerPrefs.GetInt("LastScene") != 16){
			Destroy(CelebrationCareerCam);
			Destroy(AllENDGO);
			Destroy(BeltGO);
			Destroy(EndCarrerCam2GO);
			Destroy(EndingBorderGO);
			// Only the celebration objects are destroyed here; RegularWinBoardGO, the players, the
			// coaches and the ring are left in place.
			GetComponent<WinCareerScript>().enabled = false;
			
			
		}
		
	}
	
	public void WinCareerFunction(){
		StartCoroutine(Celebration());	
		Debug.Log("WON CAREER!");
	}
	
	IEnumerator Celebration(){
	
		Player1GO.transform.position = PositionOfPlayer;
		Player1GO.transform.eulerAngles = RotationOfPlayer;
		
		Player2GO.SetActive(false);
		AllENDGO.SetActive(true);
		BeltGO.SetActive(true);
		RIngGO.SetActive(false);
		
		Player1GO.GetComponent<Animator>().Play("CareerEndAnimation");
		CelebrationCareerCam.SetActive(true);
		
		CoachGO1.SetActive(false);
		CoachGO2.SetActive(false);
		
		yield return new WaitForSeconds(10f);
		
		
		// Chaining into PlayStartMovie puts the final board about eleven seconds after
		// WinCareerFunction is called.
		StartCoroutine(PlayStartMovie());
		
		
		
	}
	
	protected IEnumerator PlayStartMovie () {
		
		yield return new WaitForSeconds(1f);
		
		EndCarrerCam2GO.SetActive(true);
		CelebrationCareerCam.SetActive(false);

		for(int i=0; i < DestroyCareerEndingStuff.Length; i++){
			Destroy(DestroyCareerEndingStuff[i]);
		}
		
		// Stages 79 and 80 get the ending border. Any other value, such as the 0 that
		// WinningByPoints stores just before starting the celebration, gets the regular win board.
		if(PlayerPrefs.GetInt("CareerStage") == 79 || PlayerPrefs.GetInt("CareerStage") == 80){
			
			EndingBorderGO.SetActive(true);
			
			
		}else{
			
			RegularWinBoardGO.SetActive(true);
			
		}
		
	}
}
