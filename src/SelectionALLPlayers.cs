/*
 * Steps two fighter choices through ALLPlayers and loads each into the career selection. Player
 * 1's index runs from 0 to ALLPlayers.Length, where the extra last slot means the player's own
 * created fighter; Player 2's index runs from 0 to Length - 1, and both wrap at each end. Each
 * swap resets the legendary marker. For a roster entry it calls StartCareerFight, sets the
 * CareerSelection flags, calls PlayerCreation and then CreatePlayerFunc, with 101 for Player 1 or
 * 100 for Player 2. The own-fighter slot instead calls CreatePlayerFunc with 99 before
 * PlayerCreation.
 */
using UnityEngine;

public class SelectionALLPlayers : MonoBehaviour {
	
	public GameObject[] ALLPlayers;

	public GameObject LegendaryGOPlayer1;
	public GameObject LegendaryGOPlayer2;

	public int Player1SwapInt;
	public int Player2SwapInt;

	// Use this for initialization
	void Start () 
	{
		// From indexes of 0, this leaves Player 2 on entry 1 and Player 1 on the last roster
		// entry, after passing through the own-fighter slot.
		SwapRightPlayer2(); // for display at startup
		SwapLeftPlayer1(); // so you can play without pressing a button 
		SwapLeftPlayer1();
	}

	public void SwapLeftPlayer1()
	{
		Player1SwapInt -= 1;
		// Going left from 0 lands on the own-fighter slot at Length, not on the last roster entry.
		if (Player1SwapInt < 0) {
			Player1SwapInt = ALLPlayers.Length;
		}

		LegendaryGOPlayer1.SetActive (false);

		// Roster entries from index 84 on get the legendary marker.
		if (Player1SwapInt >= 84 && Player1SwapInt < ALLPlayers.Length) {
			LegendaryGOPlayer1.SetActive (true);
		}

		if (Player1SwapInt == ALLPlayers.Length) 
		{
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true, "");
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();

			// The own fighter counts as legendary only when its five saved stats sum to more than
			// 500; for example, 100 in each stat gives exactly 500 and no marker.
			float LegendaryPrefs = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");

			if (LegendaryPrefs > 500) {
				LegendaryGOPlayer1.SetActive (true);
			}

		} else {
		ALLPlayers [Player1SwapInt].GetComponent<CareerFighter> ().StartCareerFight (true, false);
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
			gameObject.GetComponent<CareerSelection>().Player2Bool = false;
			gameObject.GetComponent<CareerSelection>().Player1Bool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, "");
		}
	}

	public void SwapRightPlayer1()
	{
		Player1SwapInt += 1;
		// Past the own-fighter slot the index wraps to 0.
		if (Player1SwapInt > ALLPlayers.Length) {
			Player1SwapInt = 0;
		}

		LegendaryGOPlayer1.SetActive (false);
		
		if (Player1SwapInt >= 84 && Player1SwapInt < ALLPlayers.Length) {
			LegendaryGOPlayer1.SetActive (true);
		}

		if (Player1SwapInt == ALLPlayers.Length) 
		{
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true, "");
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();

			float LegendaryPrefs = PlayerPrefs.GetFloat("PlayerHealth") + PlayerPrefs.GetFloat("PlayerPower") + PlayerPrefs.GetFloat("PlayerDefense") + PlayerPrefs.GetFloat("PlayerStamina") + PlayerPrefs.GetFloat("PlayerSpeed");
			
			if (LegendaryPrefs > 500) {
				LegendaryGOPlayer1.SetActive (true);
			}

		} else {
		ALLPlayers [Player1SwapInt].GetComponent<CareerFighter> ().StartCareerFight (true, false);
			gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
			gameObject.GetComponent<CareerSelection>().Player2Bool = false;
			gameObject.GetComponent<CareerSelection>().Player1Bool = true;
			gameObject.GetComponent<CareerSelection>().PlayerCreation();
			gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, "");
		}
	}

	public void SwapLeftPlayer2()
	{
		Player2SwapInt -= 1;
		if (Player2SwapInt < 0) {
			// Player 2 has no own-fighter slot, so going left from 0 goes to the last roster
			// entry.
			Player2SwapInt = ALLPlayers.Length-1;
		}
		
		LegendaryGOPlayer2.SetActive (false);
		
		if (Player2SwapInt >= 84 && Player2SwapInt < ALLPlayers.Length) {
			LegendaryGOPlayer2.SetActive (true);
		}
		ALLPlayers [Player2SwapInt].GetComponent<CareerFighter> ().StartCareerFight (false, true);
		gameObject.GetComponent<CareerSelection>().Player2Bool = true;
		gameObject.GetComponent<CareerSelection>().Player1Bool = false;
		gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
		gameObject.GetComponent<CareerSelection>().PlayerCreation();
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(100, false, "");
	}

	public void SwapRightPlayer2()
	{
		Player2SwapInt += 1;
		if (Player2SwapInt > ALLPlayers.Length-1) {
			Player2SwapInt = 0;
		}

		LegendaryGOPlayer2.SetActive (false);

		if (Player2SwapInt >= 84 && Player2SwapInt < ALLPlayers.Length) {
			LegendaryGOPlayer2.SetActive (true);
		}
		ALLPlayers [Player2SwapInt].GetComponent<CareerFighter> ().StartCareerFight (false, true);
		gameObject.GetComponent<CareerSelection>().Player2Bool = true;
		gameObject.GetComponent<CareerSelection>().Player1Bool = false;
		gameObject.GetComponent<CareerSelection>().YourPlayerBool = false;
		gameObject.GetComponent<CareerSelection>().PlayerCreation();
		gameObject.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(100, false, "");
	}

	public void StatQuickFight()
	{
		// Sets LastScene to 1, then sets YourFighter to 1 only when Player 1 is on the own-fighter
		// slot, and to 0 otherwise.
		PlayerPrefs.SetInt("LastScene", 1);
		// remember your fighter from Stats menu and QuckFight menu
		if(Player1SwapInt == ALLPlayers.Length)
		{
			PlayerPrefs.SetInt("YourFighter", 1);
		}else{
			PlayerPrefs.SetInt("YourFighter", 0);
		}

	}
}
