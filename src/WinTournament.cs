/*
 * Pays the tournament prize as soon as the component starts: values 0 to 3 of TournamentChooseInt
 * pay 20, 50, 100 or 200 gold. The amount is added to the saved Gold total and written into the
 * points text. After 0.65 seconds it plays the cash sound, reveals the text and has
 * GoldEarnedScript recalculate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinTournament : MonoBehaviour {
	
	public AudioClip CashSound;
	public GameObject TotalPointsText;
	
	public GameObject GloabalGold;
	
	private float TotalPointsF;
	private float TotalPointsF1;
	
	public int TournamentChooseInt;
	
	public void CashSoundFunc(){
		
		gameObject.GetComponent<AudioSource>().clip = CashSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(ShowWinBoard());	
	}
	
	IEnumerator ShowWinBoard() {
		
		
		
		int CurPlayerGold = PlayerPrefs.GetInt("Gold");
		
		// Any other value pays nothing and leaves the text as it was, but the sound, reveal and
		// recalculation still happen.
		if(TournamentChooseInt == 0){
			PlayerPrefs.SetInt("Gold", CurPlayerGold + 20);
			TotalPointsText.GetComponent<Text>().text = "20";
		}else if(TournamentChooseInt == 1){
			PlayerPrefs.SetInt("Gold", CurPlayerGold + 50);
			TotalPointsText.GetComponent<Text>().text = "50";
		}else if(TournamentChooseInt == 2){
			PlayerPrefs.SetInt("Gold", CurPlayerGold + 100);
			TotalPointsText.GetComponent<Text>().text = "100";
		}else if(TournamentChooseInt == 3){
			PlayerPrefs.SetInt("Gold", CurPlayerGold + 200);
			TotalPointsText.GetComponent<Text>().text = "200";
		}
			
		yield return new WaitForSeconds(0.65f);
		
		CashSoundFunc();
		
		TotalPointsText.SetActive(true);
		
		
		GloabalGold.GetComponent<GoldEarnedScript>().ReCalc();
		
		
	}
}
