/*
 * Uploads sixteen usage counters kept in PlayerPrefs. Awake reads and logs each one, packs them
 * into a WWWForm and starts Upload with the request. Upload waits for the response and writes
 * every counter back to 0 only when the response reports no error. Counts from a failed upload
 * therefore stay saved and are sent again, added to new ones, on the next run.
 */
using UnityEngine;
using System.Collections;

public class UpdateTracking : MonoBehaviour {


	// Use this for initialization
	void Awake () 
	{
		// GetInt returns 0 for keys that were never written, so counters that were never touched
		// are sent as 0.
		int StartCareer = PlayerPrefs.GetInt("StartCareer");
		int StartQuickFight = PlayerPrefs.GetInt("StartQuickFight");
		int StartTournament = PlayerPrefs.GetInt("StartTournament");
		int WatchAndEarn = PlayerPrefs.GetInt("WatchAndEarn");

		int QuickFight = PlayerPrefs.GetInt("QuickFight");
		int Tournament = PlayerPrefs.GetInt("Tournament");
		int Career = PlayerPrefs.GetInt("Career");
		int Customization = PlayerPrefs.GetInt("Customization");
		int Tutorial = PlayerPrefs.GetInt("Tutorial");
		int Options = PlayerPrefs.GetInt("Options");


		int Store = PlayerPrefs.GetInt("Store");
		int Train = PlayerPrefs.GetInt("Train");
		int Club = PlayerPrefs.GetInt("Club");
		int BuyNow = PlayerPrefs.GetInt("BuyNow");
		int GYM = PlayerPrefs.GetInt("GYM");
		int Skilltree = PlayerPrefs.GetInt("Skilltree");



		Debug.Log(StartCareer);
		Debug.Log(StartQuickFight);
		Debug.Log(StartTournament);
		Debug.Log(WatchAndEarn);

		Debug.Log(QuickFight);
		Debug.Log(Tournament);
		Debug.Log(Career);
		Debug.Log(Customization);
		Debug.Log(Tutorial);
		Debug.Log(Options);

		
		Debug.Log(Store);
		Debug.Log(Train);
		Debug.Log(Club);
		Debug.Log(BuyNow);
		Debug.Log(GYM);
		Debug.Log(Skilltree);



		WWWForm form = new WWWForm();
		
		form.AddField("StartCareer",StartCareer);
		form.AddField("StartQuickFight",StartQuickFight);
		form.AddField("StartTournament",StartTournament);
		form.AddField("WatchAndEarn",WatchAndEarn);

		// The form field is named "QickFight" while the PlayerPrefs key is "QuickFight", and
		// whatever reads the form sees the first name.
		form.AddField("QickFight",QuickFight);
		form.AddField("Tournament",Tournament);
		form.AddField("Career",Career);
		form.AddField("Customization",Customization);
		form.AddField("Tutorial",Tutorial);
		form.AddField("Options",Options);

		form.AddField("Store",Store);
		form.AddField("Train",Train);
		form.AddField("Club",Club);
		form.AddField("BuyNow",BuyNow);		
		form.AddField("GYM",GYM);
		form.AddField("Skilltree",Skilltree);

		WWW w = new WWW("http://203.0.113.10/Bigupload.php",form);
		StartCoroutine(Upload(w));

	}

	IEnumerator Upload(WWW w)
	{

		// Yielding a WWW suspends the coroutine until the request finishes, which is why isDone is
		// already true below.
		yield return w;
		
		if (w.error == null)
		{
			Debug.Log(w.text);
			
			if (w.isDone == true)
			{
				// Any counter raised between the send in Awake and this reset is set to 0 without
				// having been uploaded.
				PlayerPrefs.SetInt("StartCareer", 0);
				PlayerPrefs.SetInt("StartQuickFight", 0);
				PlayerPrefs.SetInt("StartTournament",0);
				PlayerPrefs.SetInt("WatchAndEarn", 0);
				

				PlayerPrefs.SetInt("QuickFight", 0);
				PlayerPrefs.SetInt("Tournament", 0);
				PlayerPrefs.SetInt("Career", 0);
				PlayerPrefs.SetInt("Customization", 0);
				PlayerPrefs.SetInt("Tutorial", 0);
				PlayerPrefs.SetInt("Options", 0);

				PlayerPrefs.SetInt("Store", 0);
				PlayerPrefs.SetInt("Train", 0);
				PlayerPrefs.SetInt("Club", 0);
				PlayerPrefs.SetInt("BuyNow", 0);								
				PlayerPrefs.SetInt("GYM", 0);
				PlayerPrefs.SetInt("Skilltree",0);

				Debug.Log("Clear Table");
			}
		}

	}
}
