/*
 * Keeps shadow or plain objects by the Shadows pref: 0 is saved as 1, 1 hides objects not flagged
 * as shadows, and 2 hides flagged ones.
 */
using UnityEngine;

public class ShadowObjectsOn : MonoBehaviour {

	public bool ShadowGOBool = false; // if this is a shadow GO set to true

	void Start () {

		if (PlayerPrefs.GetInt ("Shadows") == 0) 
		{
			PlayerPrefs.SetInt ("Shadows", 1);
		}

		if (ShadowGOBool == false && PlayerPrefs.GetInt ("Shadows") == 1) 
		{
			gameObject.SetActive(false);
		}

		if (ShadowGOBool == true && PlayerPrefs.GetInt ("Shadows") == 2) 
		{
			gameObject.SetActive(false);
		} 	

	}
		
	
	void Update () 
	{
	
	}
}
