/*
 * Disables this Button and greys its Image when saved PlayerPoints, truncated to an int, are below
 * 250, so 249.9 still locks.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockGym : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		float PlayerPointsF = PlayerPrefs.GetFloat("PlayerPoints");
		int PlayerPointsInt = (int)PlayerPointsF;

		if (PlayerPointsInt < 250)
		{
			this.gameObject.GetComponent<Button>().enabled = false;
			this.gameObject.GetComponent<Image>().color = Color.gray;
		}
	}
}
