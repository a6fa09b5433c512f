/*
 * Counts each round down from 3:00 in minutes and seconds, scaled by SpeedTime. When a round ends
 * it advances the round, swaps the plane texture and calls StartScript.NextRound, or after round
 * 12 calls WinPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundTimer : MonoBehaviour {
	
	public Text RoundTimerText;
	public Text RoundsText;
	public GameObject GameLogicGO;
	public float SpeedTime = 1.0f;
	private float timer;

	public int TimeInt;
	public int RoundsInt;
	public GameObject WomanPlaneGO;
	public Texture[] RoundTextrue;

	public GameObject SoundsGO;
	private bool PlaySoundOnce = false;
	
	void Start () {
		RoundsInt = 1;
		RoundTimerText.text = "3:00";
		if (PlayerPrefs.GetInt ("LastScene") == 50) 
		{
			gameObject.GetComponent<RoundTimer>().enabled = false;
			SpeedTime = 0;
		}
	}
	public void ResetTimer()
	{
		timer = 0;
		TimeInt = 3;
	}
	
	void Update () {
		timer -= Time.deltaTime*SpeedTime;
		
		// Pads the seconds with a zero, so 3 minutes and 5.2 seconds reads 3:05.
		if (timer < 9.49) {
			RoundTimerText.text = TimeInt.ToString("") + ":0" + timer.ToString("0");
		} else {
			RoundTimerText.text = TimeInt.ToString("") + ":" + timer.ToString ("0");
		}
		
		if (timer < 0.49f) {
			TimeInt -= 1;
			timer = 60f;
		}
		
		// In the last ten seconds the end-of-round sound plays once per round and speed returns to
		// 1.
		if (TimeInt == 0 && timer < 10 && !PlaySoundOnce) {
			PlaySoundOnce = true;
			SpeedTime = 1.0f;
			SoundsGO.GetComponent<Sounds>().RoundEndsTappingFunc();
		}
		
		
		if (TimeInt == -1) 
		{
			// Rounds 1 to 11 swap the texture by the ended round's index; when round 12 ends,
			// RoundsInt becomes 13 and WinPoints runs.
			if(RoundsInt < 12)
			{
				WomanPlaneGO.GetComponent<MeshRenderer>().material.mainTexture = RoundTextrue[RoundsInt - 1];
			}
			
			RoundsInt += 1;
			
			if(RoundsInt < 13)
			{
				if(RoundsInt >= 10)
				{
					RoundsText.fontSize = 25;
				}
				RoundsText.text = "Round: " + RoundsInt.ToString("");
				GameLogicGO.GetComponent<StartScript>().NextRound();
				TimeInt = 3;
				timer = 0;
				RoundTimerText.text = "3:00";
				PlaySoundOnce = false;
				SpeedTime = 3.0f;
				gameObject.GetComponent<RoundTimer>().enabled = false;
			}else{
				gameObject.GetComponent<WinningByPoints>().WinPoints();
			}
		}
		
	}
}
