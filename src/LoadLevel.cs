using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {

	public GameObject LoadingScreen;
	public GameObject LoadingCircle;

	// Set by WinBoard: leaving a finished fight resets the time scale first.
	public bool EndGameBool;

	IEnumerator StartLoading(string LevelName){
		AsyncOperation async1 = Application.LoadLevelAsync (LevelName);
		while (!async1.isDone) {
			yield return async1;
		}
	}

	public void LoadLevelFunc(string LevelName){
		if(EndGameBool){
			Time.timeScale = 1;
		}
		LoadingScreen.SetActive(true);
		LoadingCircle.SetActive(true);
		StartCoroutine(StartLoading(LevelName));
	}
}
