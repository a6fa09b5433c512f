/*
 * After two seconds, adds PlayoffsGold to the saved Gold total and writes the amount into the
 * points text. After another 0.65 seconds it plays the cash sound, reveals that text and has
 * GoldEarnedScript on the global gold object recalculate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinPlayOffs : MonoBehaviour {
	
	public AudioClip CashSound;
	public GameObject TotalPointsText;
	
	public GameObject GloabalGold;
	
	public int PlayoffsGold;
	
	public void CashSoundFunc(){
		
		gameObject.GetComponent<AudioSource>().clip = CashSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(ShowWinBoard());
	}
	
	IEnumerator ShowWinBoard() {
		
		yield return new WaitForSeconds(2f);
			// The text is filled while still hidden, so it already shows the final value when it
			// is activated below.
			int CurPlayerGold = PlayerPrefs.GetInt("Gold");
			PlayerPrefs.SetInt("Gold", CurPlayerGold + PlayoffsGold);
			TotalPointsText.GetComponent<Text>().text = PlayoffsGold.ToString();
		yield return new WaitForSeconds(0.65f);
		
		CashSoundFunc();
		
		TotalPointsText.SetActive(true);
		
		
		GloabalGold.GetComponent<GoldEarnedScript>().ReCalc();
		
		
	}
}
