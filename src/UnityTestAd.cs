/*
 * Wraps Unity Ads so UI buttons can play videos. Awake initializes the service and starts polling
 * for readiness, and each public Show or Unlock method initializes again before it either waits
 * for any ad or checks the "rewardedVideoZone" placement. Rewards are granted only inside the
 * ShowOptions result callback, on ShowResult.Finished, by calling LoadLevel, GambleScript or
 * RollGold on this same GameObject, so those components must sit beside this one. When the
 * placement is not ready, the item and gold paths show NotReadyText for 2.5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UnityTestAd : MonoBehaviour {

	public GameObject RollBorderGO;
	public GameObject NotReadyText;
	public GameObject[] HideGameObjects;
	public bool FullVersionBool;

	private string ADSID;

	public bool IsReadyBool;
	// Use this for initialization
	void Awake () 
	{
		// FullVersionBool is forced to true here, so any Inspector value is overwritten and the
		// first branch below is the one taken.
		FullVersionBool = true;

		if (FullVersionBool == true)
		{
			ADSID = "YOUR_UNITY_ADS_GAME_ID";
		}
		else
		{
			ADSID = "YOUR_UNITY_ADS_GAME_ID";
		}


		// On an unsupported platform only a log line is written, but TestUnityIsReady still runs
		// and calls Initialize again.
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(ADSID,false);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
		TestUnityIsReady();
	}
	
	public void ShowShortVideoADS()
	{
			Advertisement.Initialize(ADSID,false);
			StartCoroutine(ShowAdWhenReady());
	}

	IEnumerator ShowAdWhenReady()
	{
		// This polls once per frame, so the coroutine keeps running for as long as no ad is ready.
		while (!Advertisement.isReady())
		{
			yield return null;
		}
		
		Advertisement.Show();
	}

	IEnumerator ShowRewardAdWhenReady()
	{
		while (!Advertisement.isReady())
		{
			yield return null;
		}
		
		Advertisement.Show("rewardedVideoZone");
	}

	public void TestUnityIsReady()
	{
		Advertisement.Initialize(ADSID,false);
		StartCoroutine(IsUnityAdsReady());
	}
	
	IEnumerator IsUnityAdsReady()
	{
		while (!Advertisement.isReady())
		{
			yield return null;
		}
		
		// IsReadyBool is only ever set to true here, and nothing in this class sets it back.
		IsReadyBool = true;
	}

	public void ShowRewardVideoADS()
	{
		Advertisement.Initialize(ADSID,false);
		PlayUnityVideoAd();
	}

	public void UnlockGym()
	{
		Advertisement.Initialize(ADSID,false);
		StoreVideoADS();
	}

	/// <summary>
	/// A Finished result sets both training counters to 0 and loads the "Training" level, while
	/// Failed and Skipped only log. When the placement is not ready it only initializes again and
	/// does not show NotReadyText.
	/// </summary>
	bool StoreVideoADS()
	{
		Advertisement.Initialize(ADSID,false);

		if (Advertisement.isReady("rewardedVideoZone"))
		{
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result => 
			{ 
				switch (result)
				{
				case ShowResult.Finished:
					resultBool = true;
					Debug.Log ("GET REWARD!");
					PlayerPrefs.SetInt("TrainingPunchingBag", 0);
					PlayerPrefs.SetInt("TrainingSparring", 0);
					this.gameObject.GetComponent<LoadLevel>().LoadLevelFunc("Training");
					break;
				case ShowResult.Failed:
					resultBool = false;
					Debug.Log("FAILED");
					break;
				case ShowResult.Skipped:
					resultBool = false;
					Debug.Log ("SKIPPED");
					break;
				} 
				
			} };
			
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			Advertisement.Initialize(ADSID,false);
		}
		return false;
	}
	
	bool PlayUnityVideoAd()
	{
		Advertisement.Initialize(ADSID,false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result => 
			{ 
				switch (result)
				{
				case ShowResult.Finished:
					resultBool = true;
					Debug.Log ("GET REWARD!");

					this.gameObject.GetComponent<GambleScript>().GetItems();
					break;
				case ShowResult.Failed:
					resultBool = false;
					Debug.Log("FAILED");
					break;
				case ShowResult.Skipped:
					resultBool = false;
					Debug.Log ("SKIPPED");
					break;
				} 

			} };
			
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			Advertisement.Initialize(ADSID,false);
			StartCoroutine(WaitSomeSeconds());
		}
		return false;
	}

	public void ShowRewardVideoADSGold()
	{
		// This passes true as the second argument, the test-mode flag, while every other
		// Initialize call here passes false.
		Advertisement.Initialize(ADSID,true);
		PlayUnityVideoAdGold();
	}
	
	bool PlayUnityVideoAdGold()
	{
		Advertisement.Initialize(ADSID,false);
		if (Advertisement.isReady("rewardedVideoZone"))
		{
			bool resultBool = true;
			var options = new ShowOptions { pause = true, resultCallback = result => 
			{ 
				switch (result)
				{
				case ShowResult.Finished:
					resultBool = true;
					Debug.Log ("GET REWARD!");
					this.gameObject.GetComponent<RollGold>().GetGold();
					// RollBorderGO is shown here. HideRollBorder later deactivates only the
					// HideGameObjects entries, so RollBorderGO is hidden only if it is in that
					// array.
					RollBorderGO.SetActive(true);
					StartCoroutine(HideRollBorder());
					break;
				case ShowResult.Failed:
					resultBool = false;
					Debug.Log("FAILED");
					break;
				case ShowResult.Skipped:
					resultBool = false;
					Debug.Log ("SKIPPED");
					break;
				} 
				
			} };
			
			Advertisement.Show("rewardedVideoZone", options);
			return resultBool;
		}
		else
		{
			Advertisement.Initialize(ADSID,false);
			StartCoroutine(WaitSomeSeconds());
		}
		return false;
	}

	IEnumerator WaitSomeSeconds()
	{
		NotReadyText.SetActive(true);

		yield return new WaitForSeconds(2.5f);

		NotReadyText.SetActive(false);
	}
	
	IEnumerator HideRollBorder()
	{

		yield return new WaitForSeconds(4.5f);

		for (int i = 0 ; i < HideGameObjects.Length ; i++)
		{
			HideGameObjects[i].SetActive(false);
		}
	}
}
