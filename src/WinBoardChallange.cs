/*
 * Settles a challenge match when the win board starts. It reads the stage from the game-logic
 * object's ChallangeInGame component and compares the two fighters' HealthScript life values. It
 * shows the stage number and, for stages 2 to 11 (2 to 10 when player 1 has not out-lived player
 * 2), adds a stage-dependent gold reward to the saved "Gold" preference. When a reward is paid it
 * also shows the amount, plays the cash sound and replaces the default result text. A saved
 * HardCore flag selects a larger reward table.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// All the work happens once, in Start; no public field is assigned in this class, so each must be
/// set from outside before Start runs.
/// </summary>
public class WinBoardChallange : MonoBehaviour {

	/// <summary>
	/// Must carry a ChallangeInGame component; its ChallangeStageInt is the stage number the reward
	/// tables are keyed on.
	/// </summary>
	public GameObject GameLogicGO;
	public AudioClip CashSound;
	/// <summary>
	/// Receives the reward amount as text; it is left untouched when no table entry matches the
	/// stage.
	/// </summary>
	public Text GoldText;
	public Text StageText;
	/// <summary>
	/// Starts every run as "LOOSE" and is overwritten only in a branch that pays gold.
	/// </summary>
	public Text WinLooseText;
	
	/// <summary>
	/// Both fighters must carry a HealthScript; only their life values are compared.
	/// </summary>
	public GameObject Player1GO;
	public GameObject Player2GO;
	
	// Use this for initialization
	void Start () {
		
		// Copied into a local int, so the increment below changes only this copy, not
		// ChallangeInGame.
		int currstage = GameLogicGO.GetComponent<ChallangeInGame>().ChallangeStageInt;
		// Default result; every rewarded block replaces it, so a stage with no table entry leaves
		// the board reading LOOSE.
		WinLooseText.text = "LOOSE";
		
		// Strictly greater: a tie in life falls through to the else branch, which uses the
		// unincremented stage.
		if(Player1GO.GetComponent<HealthScript>().life > Player2GO.GetComponent<HealthScript>().life){
			
			// A win advances both the stage shown and the stage used for the lookup; for example,
			// a ChallangeStageInt of 4 becomes 5 here, which pays 50 gold in normal mode or 500 in
			// HardCore.
			currstage += 1;
			
			// Shown before the reward checks, so the new stage number appears even when no gold is
			// paid.
			StageText.text = currstage.ToString();
			
			// Only a stored value of exactly 1 selects the HardCore table; a missing key reads as
			// 0 and so uses the normal table.
			if(PlayerPrefs.GetInt("HardCore") == 1){
			
				// HardCore table: 50, 100, 200, 500, 1000, 1500, 2000, 3000 and 5000 for stages 2
				// to 10. The ifs are separate, but currstage holds one value, so at most one block
				// runs; values below 2 or above 11 match none and pay nothing.
				if(currstage == 2){
							GoldText.text = "50";
							// Read-modify-write of the saved total: the reward is added to
							// whatever Gold is stored at this moment and the sum is written back.
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 50;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							// Plays the cash clip through this object's AudioSource, once per
							// payout.
							CashSoundFunc();
							// Replacing the default text is the only on-screen sign, besides the
							// gold amount, that a reward was paid.
							WinLooseText.text = "CONGRATULATION!";
							
				}		

				if(currstage == 3){
							GoldText.text = "100";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 100;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 4){
							GoldText.text = "200";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 200;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}
				
				if(currstage == 5){
							GoldText.text = "500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 6){
							GoldText.text = "1000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 7){
							GoldText.text = "1500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 8){
							GoldText.text = "2000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 2000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 9){
							GoldText.text = "3000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 3000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 10){
							GoldText.text = "5000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 5000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				// In this table stage 11 pays the same 5000 as stage 10.
				if(currstage == 11){
							GoldText.text = "5000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 5000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
				
			}else{
				
				// Normal table: 5, 10, 25, 50, 100, 200, 300, 500 and 1000 for stages 2 to 10.
				if(currstage == 2){
							GoldText.text = "5";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 5;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}		

				if(currstage == 3){
							GoldText.text = "10";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 10;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 4){
							GoldText.text = "25";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 25;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}
				
				if(currstage == 5){
							GoldText.text = "50";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 50;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 6){
							GoldText.text = "100";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 100;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 7){
							GoldText.text = "200";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 200;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 8){
							GoldText.text = "300";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 300;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 9){
							GoldText.text = "500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 10){
							GoldText.text = "1000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				// As in the HardCore table, stage 11 repeats the stage-10 amount.
				if(currstage == 11){
							GoldText.text = "1000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
				
				
			
		}} else { 
				
		
		// Without the higher life total, the stage is shown as read and looked up without the
		// increment. For example, stage 4 still pays 25 gold in normal mode.
		StageText.text = currstage.ToString();
		
		
		// Same HardCore test as above, but this table stops at stage 10, so stage 11 pays nothing
		// on this path.
		if(PlayerPrefs.GetInt("HardCore") == 1){
			
				if(currstage == 2){
							GoldText.text = "50";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 50;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}		

				if(currstage == 3){
							GoldText.text = "100";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 100;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 4){
							GoldText.text = "200";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 200;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}
				
				if(currstage == 5){
							GoldText.text = "500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 6){
							GoldText.text = "1000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 7){
							GoldText.text = "1500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 8){
							GoldText.text = "2000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 2000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 9){
							GoldText.text = "3000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 3000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 10){
							GoldText.text = "5000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 5000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				
			}else{
				
				// Amounts for stages 2 to 10 match the normal table of the winning branch.
				if(currstage == 2){
							GoldText.text = "5";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 5;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}		

				if(currstage == 3){
							GoldText.text = "10";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 10;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 4){
							GoldText.text = "25";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 25;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
							
				}
				
				if(currstage == 5){
							GoldText.text = "50";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 50;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 6){
							GoldText.text = "100";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 100;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 7){
							GoldText.text = "200";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 200;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 8){
							GoldText.text = "300";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 300;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}	
						
				if(currstage == 9){
							GoldText.text = "500";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 500;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
						
				if(currstage == 10){
							GoldText.text = "1000";
							int CurrPlayerGold = PlayerPrefs.GetInt("Gold");
							CurrPlayerGold += 1000;
							PlayerPrefs.SetInt("Gold", CurrPlayerGold);
							CashSoundFunc();
							WinLooseText.text = "CONGRATULATION!";
				}
				
		}}
	}
	
	/// <summary>
	/// Assigns CashSound to the AudioSource on this same GameObject and starts it, restarting the
	/// source if it was already playing; without an AudioSource there, the call fails.
	/// </summary>
	public void CashSoundFunc(){
	
		gameObject.GetComponent<AudioSource>().clip = CashSound;
		gameObject.GetComponent<AudioSource>().Play();
	}
}
