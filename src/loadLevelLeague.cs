/*
 * Shows the loading overlay, resets timeScale to 1, records 15 as LastScene, and loads the named
 * scene asynchronously while logging progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class loadLevelLeague : MonoBehaviour {
	
	public GameObject LoadingScreen;
	public GameObject LoadingCircle;
	
	IEnumerator StartLoading(string LevelName){
		
         AsyncOperation async1 = Application.LoadLevelAsync (LevelName);
         while (!async1.isDone) {
             Debug.Log (async1.progress);
             // Yielding the AsyncOperation resumes only once loading finishes, so the loop body
             // usually runs a single time.
             yield return async1;
         }
		
	}
   
   public void LoadLevelFunc(string LevelName){
	   
	   LoadingScreen.SetActive(true);
	   LoadingCircle.SetActive(true);
	   Time.timeScale = 1;
	   PlayerPrefs.SetInt("LastScene", 15);
	   
	   StartCoroutine("StartLoading", LevelName);
   }
   
}
