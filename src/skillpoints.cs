using UnityEngine;
using UnityEngine.UI;

public class skillpoints : MonoBehaviour {

	public int Skillpoints;

	// Starts from the SkillPoints WinBoard awards, shown as placedskillpoints writes it.
	void Start () {
		Skillpoints = PlayerPrefs.GetInt("SkillPoints");
		GetComponent<Text>().text = "Skillpoints: " + Skillpoints.ToString("");
	}
}
