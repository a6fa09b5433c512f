using System.Collections;
using UnityEngine;

public class ReplayScript : MonoBehaviour {

	public GameObject ReplayCamGO;
	public float ReplayTime = 3.0f;

	/// <summary>
	/// Shows the replay camera, then switches it off and hands on to WinScript's camera sequence, as
	/// WinningByPoints.LastCam does after a decision on points.
	/// </summary>
	public void FirsCamStart(bool Player1KO){
		ReplayCamGO.SetActive(true);
		StartCoroutine(EndReplay());
	}

	IEnumerator EndReplay(){
		yield return new WaitForSeconds(ReplayTime);
		ReplayCamGO.SetActive(false);
		GetComponent<WinScript>().StartWinBoardBool = true;
	}
}
