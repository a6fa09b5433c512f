using UnityEngine;

public class StartScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;

	/// <summary>
	/// The next round starts like the first: StartFightScript resets the boxers, plays the intro
	/// and turns the RoundTimer back on.
	/// </summary>
	public void NextRound(){
		GetComponent<StartFightScript>().StartFight();
	}

	public void DisableAI(){
		Player2.GetComponent<AI>().enabled = false;
	}

	public void DisableInputScript(){
		Player1.GetComponent<InputScript>().enabled = false;
		Player2.GetComponent<InputScript>().enabled = false;
	}
}
