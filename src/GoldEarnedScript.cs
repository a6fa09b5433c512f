/*
 * Writes the saved Gold int into this object's Text on ReCalc.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldEarnedScript : MonoBehaviour {

	public void ReCalc(){
		GetComponent<Text>().text = PlayerPrefs.GetInt("Gold").ToString();
	}
}
