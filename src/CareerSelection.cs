using UnityEngine;
using UnityEngine.UI;

public class CareerSelection : MonoBehaviour {

	public bool YourPlayerBool;
	public bool Player1Bool;
	public bool Player2Bool;

	public Text Player1NameText;
	public Text Player2NameText;

	/// <summary>
	/// Shows the name of the fighter just chosen. Your own fighter goes before the side flags,
	/// which the own-fighter slot leaves as they were.
	/// </summary>
	public void PlayerCreation(){
		if(YourPlayerBool){
			Player1NameText.text = PlayerPrefs.GetString("PlayerSurName");
		}else if(Player1Bool){
			Player1NameText.text = PlayerPrefs.GetString("Player1Surname");
		}else if(Player2Bool){
			Player2NameText.text = PlayerPrefs.GetString("EnemySurname");
		}
	}
}
