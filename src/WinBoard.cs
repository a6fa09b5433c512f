/*
 * Shows the post-fight result board and applies its rewards. Start flags both LoadLevel components
 * as end-of-game and picks win or lose from WinScript.Player1KOs. It then uses the saved LastScene
 * value to set base points, the result text, and the progression keys for tournament, career,
 * league and playoff fights. Finally it starts ShowWinBoard, which adds hit, block and
 * remaining-health bonuses, saves them into PlayerPoints at once, and reveals each bonus on the
 * board in 0.65-second steps with the cash sound.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WinBoard : MonoBehaviour {
	
	public GameObject Player1;
	public GameObject Player2;
	
	public GameObject GameLogicGO;
	
	public AudioClip CashSound;
	
	public Text VictoryLooseText;
	
	public Text VictoryPointsText;
	
	public Text StrikePointsText;
	public Text BlockPointsText;
	public Text HealthPercentageText;
	public Text TotalPointsText;
	
	/// <summary>
	/// These hold the base points set per LastScene in Start, which ShowWinBoard then grows. Both
	/// stay 0 when LastScene matches no branch that sets them.
	/// </summary>
	float TotalPointsF;
	float SavedPointsF;
	
	public bool WinningByPointsBool;
	
	public GameObject MyLeaguePlayerGO;
	
	public GameObject LoadLevelGO;
	public GameObject SkipGameBtnGO;
	
	public void CashSoundFunc()
	{
		// Swapping the clip and calling Play restarts the same AudioSource, so each call cuts off
		// any cash sound that is still playing.
		this.gameObject.GetComponent<AudioSource>().clip = CashSound;
		this.gameObject.GetComponent<AudioSource>().Play();
	}
	
	// Use this for initialization
	void Start () 
	{
		LoadLevelGO.GetComponent<LoadLevel>().EndGameBool = true;
		SkipGameBtnGO.GetComponent<LoadLevel>().EndGameBool = true;
		
		CashSoundFunc();
		
		// The fight went to a decision only once the twelfth round ended.
		WinningByPointsBool = GameLogicGO.GetComponent<RoundTimer>().RoundsInt > 12;
		// The win and lose branches hinge on whether Player1 was knocked out or lost on points.
		bool Player1KOs = GameLogicGO.GetComponent<WinScript>().Player1KOs;
		// When Player1KOs is true the lose branch runs, and every other outcome takes the win
		// branch.
		if (Player1KOs == true)
		{
			VictoryLooseText.text = "LOSE";
			
			// The LastScene checks below are separate ifs, not else-ifs, so the values 2 and 10
			// each reach two blocks: one for the board points and one for progression.
			if (PlayerPrefs.GetInt("LastScene") == 1)
			{
				
				VictoryLooseText.text = "LOSE";
				
				VictoryPointsText.text = "50";
				
				TotalPointsF = 50;
				SavedPointsF = 50;
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 2)
			{
				
				VictoryLooseText.text = "LOSE";
				
				VictoryPointsText.text = "250";
				
				TotalPointsF = 125;
				SavedPointsF = 125;
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 10)
			{
				
				VictoryLooseText.text = "LOSE";
				
				VictoryPointsText.text = "500";
				
				TotalPointsF = 150;
				SavedPointsF = 150;
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 2)
			{
				// TournamentStage advances on a loss as well as on a win. WinTournament records 0
				// here and 1 in the win branch.
				int TournamentStage = PlayerPrefs.GetInt("TournamentStage");
				TournamentStage++;
				PlayerPrefs.SetInt("WinTournament", 0);				
				PlayerPrefs.SetInt("TournamentStage", TournamentStage);

			}
			
			
			if (PlayerPrefs.GetInt("LastScene") == 10)
			{
				int CareerStage = PlayerPrefs.GetInt("CareerStage");
				
				// Losing a career fight never writes CareerStage back, so the ++ on it has no
				// effect; a loss to the stage fighter clears WinCareer, and any loss gives 2 training.
				if (CareerStage == PlayerPrefs.GetInt("CareerStageFighter"))
				{
					CareerStage++;
					PlayerPrefs.SetInt("WinCareer", 0);
					
					int Training = PlayerPrefs.GetInt("Training");
					Training = Training + 2;
					PlayerPrefs.SetInt("Training", Training);
				}
				else
				{
					int Training = PlayerPrefs.GetInt("Training");
					Training = Training + 2;
					PlayerPrefs.SetInt("Training", Training);
				}
			}
			
			// League results are stored per fighter under keys built as "League" + Surname +
			// "Wins", "KOs", "Points" and "Looses". Here the opponent loaded from Resources gets
			// the win, and MyLeaguePlayerGO gets the loss.
			if (PlayerPrefs.GetInt("LastScene") == 15)
			{
				Debug.Log("LOOOOSE LEAGUE FIGHT!!!");
				string EnemyNameString = PlayerPrefs.GetString("LeagueEnemy");
				// A prefab named as in LeagueEnemy must exist under Fighters/Legendary, because
				// its CareerFighter is read straight away.
				GameObject Enemy = Resources.Load ("Fighters/Legendary/" + EnemyNameString, typeof(GameObject)) as GameObject;
				
				int LeagueWins = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Wins");
				
				LeagueWins = LeagueWins + 1;
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Wins", LeagueWins);
				
				int LeagueKOs = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "KOs");
				
				int LeaguePoints = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Points");
				// A decision adds 2 league points. A stoppage (WinningByPointsBool false) also
				// adds a KO and 1 more point, so 3 in all.
				LeaguePoints = LeaguePoints + 2;
				
				if (WinningByPointsBool == false)
				{
					LeagueKOs = LeagueKOs + 1;
					
					LeaguePoints = LeaguePoints + 1;
				}
				
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "KOs", LeagueKOs);
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Points", LeaguePoints);
				
				
				int LeagueLoose = PlayerPrefs.GetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Looses");
				LeagueLoose = LeagueLoose + 1;
				PlayerPrefs.SetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Looses", LeagueLoose);
				
				
			}
			
			// No VictoryPointsText is set for this value, so that label keeps whatever text it
			// already had.
			if (PlayerPrefs.GetInt("LastScene") == 16)
			{
				VictoryLooseText.text = "LOSER";
				
				TotalPointsF = 125;
				SavedPointsF = 125;
				
				PlayerPrefs.SetInt("WinPlayOFFS", 0);				
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("LastScene") == 1)
			{
				VictoryLooseText.text = "VICTORY";
				VictoryPointsText.text = "100";
				
				TotalPointsF = 100;
				SavedPointsF = 100;
				
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 2)
			{
				VictoryLooseText.text = "VICTORY";
				
				VictoryPointsText.text = "250";
				
				TotalPointsF = 250;
				SavedPointsF = 250;
				
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 10)
			{
				VictoryLooseText.text = "VICTORY";
				
				VictoryPointsText.text = "500";
				
				TotalPointsF = 500;
				SavedPointsF = 500;
				
			}
			
			if (PlayerPrefs.GetInt("LastScene") == 2)
			{
				int TournamentStage = PlayerPrefs.GetInt("TournamentStage");
				TournamentStage++;
				PlayerPrefs.SetInt("WinTournament", 1);
				PlayerPrefs.SetInt("TournamentStage", TournamentStage);
			}
			
			
			if (PlayerPrefs.GetInt("LastScene") == 16)
			{
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 250;
				SavedPointsF = 250;
				
				PlayerPrefs.SetInt("WinPlayOFFS", 1);
			}
			
			
			if (PlayerPrefs.GetInt("LastScene") == 15)
			{
				Debug.Log("WIIIIN LEAGUE FIGHT!!!");
				
				VictoryLooseText.text = "WINNER";
				
				TotalPointsF = 100;
				SavedPointsF = 100;
				
				string EnemyNameString = PlayerPrefs.GetString("LeagueEnemy");
				Debug.Log("ENEMY STRING : " + EnemyNameString);
				
				Debug.Log("YOU WON LEAGUE : " + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname);
				Debug.Log("LeagueFighter : " + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname);
				GameObject Enemy = Resources.Load ("Fighters/Legendary/" + EnemyNameString, typeof(GameObject)) as GameObject;
				Debug.Log("YourEnemy : " + Enemy.GetComponent<CareerFighter>().Surname);
				
				int LeagueWins = PlayerPrefs.GetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Wins");
				
				LeagueWins = LeagueWins + 1;
				PlayerPrefs.SetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Wins", LeagueWins);
				
				int LeagueKOs = PlayerPrefs.GetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "KOs");
				
				int LeaguePoints = PlayerPrefs.GetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Points");
				LeaguePoints = LeaguePoints + 2;
				
				if (WinningByPointsBool == false)
				{
					LeagueKOs = LeagueKOs + 1;
					
					LeaguePoints = LeaguePoints + 1;
				}
				
				PlayerPrefs.SetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "KOs", LeagueKOs);
				PlayerPrefs.SetInt("League" + MyLeaguePlayerGO.GetComponent<CareerFighter>().Surname + "Points", LeaguePoints);
				
				
				// In the win branch the roles swap: MyLeaguePlayerGO takes the win, KO and points
				// updates, and the loaded opponent's Looses count rises.
				int LeagueLoose = PlayerPrefs.GetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Looses");
				LeagueLoose = LeagueLoose + 1;
				PlayerPrefs.SetInt("League" + Enemy.GetComponent<CareerFighter>().Surname + "Looses", LeagueLoose);
				
				
			}
			// This check runs for every win whatever LastScene is. At CareerStage 79 against the
			// named opponent it starts the second career and resets CareerStage to 0, and the
			// else-if keeps that win from also counting a career game or giving training.
			if (PlayerPrefs.GetInt("CareerStage") == 79 && GameLogicGO.GetComponent<RoundPoints>().Player2Name.text == "Bradley")
			{
				PlayerPrefs.SetInt("SecondCareer", 1);
				PlayerPrefs.SetInt("CareerStage", 0);
			}
			else if (PlayerPrefs.GetInt("LastScene") == 10)
			{	
				int CareerGames = PlayerPrefs.GetInt("CareerGames");
				CareerGames++;
				// The stored CareerGames stops at 100. From 100 the increment gives 101, which is
				// not saved, so neither the count nor SkillPoints changes after that.
				if (CareerGames < 101)
				{
					PlayerPrefs.SetInt("CareerGames", CareerGames);
					// SkillPoints is overwritten, not added to, with CareerGames divided by ten at
					// each multiple of ten; for example, the 30th counted career win sets it to 3.
					if (CareerGames == 10)
					{
						PlayerPrefs.SetInt("SkillPoints",1);
					}
					if (CareerGames == 20)
					{
						PlayerPrefs.SetInt("SkillPoints",2);
					}
					if (CareerGames == 30)
					{
						PlayerPrefs.SetInt("SkillPoints",3);
					}
					if (CareerGames == 40)
					{
						PlayerPrefs.SetInt("SkillPoints",4);
					}
					if (CareerGames == 50)
					{
						PlayerPrefs.SetInt("SkillPoints",5);
					}
					if (CareerGames == 60)
					{
						PlayerPrefs.SetInt("SkillPoints",6);
					}
					if (CareerGames == 70)
					{
						PlayerPrefs.SetInt("SkillPoints",7);
					}
					if (CareerGames == 80)
					{
						PlayerPrefs.SetInt("SkillPoints",8);
					}
					if (CareerGames == 90)
					{
						PlayerPrefs.SetInt("SkillPoints",9);
					}
					if (CareerGames == 100)
					{
						PlayerPrefs.SetInt("SkillPoints",10);
					}
				}				
				
				int CareerStage = PlayerPrefs.GetInt("CareerStage");
				
				// Beating the fighter for the current stage advances CareerStage, sets WinCareer
				// and gives 10 training, while any other career win gives 2.
				if (CareerStage == PlayerPrefs.GetInt("CareerStageFighter"))
				{
					CareerStage++;
					PlayerPrefs.SetInt("WinCareer", 1);
					PlayerPrefs.SetInt("CareerStage", CareerStage);
					
					int Training = PlayerPrefs.GetInt("Training");
					Training = Training + 10;
					PlayerPrefs.SetInt("Training", Training);
				}
				else
				{
					int Training = PlayerPrefs.GetInt("Training");
					Training = Training + 2;
					PlayerPrefs.SetInt("Training", Training);
				}
			}
		}
		
		StartCoroutine(ShowWinBoard());
	}
	
	/// <summary>
	/// SavedPointsF is the amount actually saved, while TotalPointsF drives the animated board,
	/// and the two use different weights.
	/// </summary>
	IEnumerator ShowWinBoard()
	{
		// Scenes 1 and 10 double hits and blocks and weight health by 500, while all others count
		// them once and weight health by 250. For example, a LastScene 1 win with 30 hits, 10
		// blocks and full life saves 100+60+20+500 = 680, while the board shows 100+60+20+50 =
		// 230.
		if (PlayerPrefs.GetInt("LastScene") == 1 || PlayerPrefs.GetInt("LastScene") == 10)
		{
			SavedPointsF = SavedPointsF + (Player1.GetComponent<InputScript>().TotalHits * 2);
			
			SavedPointsF = SavedPointsF + (Player2.GetComponent<InputScript>().TotalBlocks * 2);
			
			// Block points come from Player2's InputScript TotalBlocks, not from Player1's.
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 500);
			
		}
		else
		{
			SavedPointsF = SavedPointsF + (Player1.GetComponent<InputScript>().TotalHits);
			
			SavedPointsF = SavedPointsF + (Player2.GetComponent<InputScript>().TotalBlocks);
			
			SavedPointsF = SavedPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 250);
		}
		
		// Points are saved before the first wait, so leaving the scene during the animation still
		// keeps them, and the board below only displays values.
		float CurPlayerPoints = PlayerPrefs.GetFloat("PlayerPoints");
		PlayerPrefs.SetFloat("PlayerPoints", CurPlayerPoints + SavedPointsF);
		
		
		yield return new WaitForSeconds(0.65f);
		CashSoundFunc();
		
		// From here on only LastScene 1 gets the doubled weights. LastScene 10 falls to the single
		// weights, so its shown total differs from the amount saved.
		if (PlayerPrefs.GetInt("LastScene") == 1)
		{
			TotalPointsF = TotalPointsF + (Player1.GetComponent<InputScript>().TotalHits * 2);
			
			StrikePointsText.text = (Player1.GetComponent<InputScript>().TotalHits * 2).ToString();
		}
		else
		{
			TotalPointsF = TotalPointsF + (Player1.GetComponent<InputScript>().TotalHits);
			
			StrikePointsText.text = (Player1.GetComponent<InputScript>().TotalHits).ToString();
		}
		
		yield return new WaitForSeconds(0.65f);
		CashSoundFunc();
		
		if (PlayerPrefs.GetInt("LastScene") == 1)
		{
			TotalPointsF = TotalPointsF + (Player2.GetComponent<InputScript>().TotalBlocks * 2);
			
			BlockPointsText.text = (Player2.GetComponent<InputScript>().TotalBlocks * 2).ToString();
		}
		else
		{
			TotalPointsF = TotalPointsF + (Player2.GetComponent<InputScript>().TotalBlocks);
			BlockPointsText.text = (Player2.GetComponent<InputScript>().TotalBlocks).ToString();
		}
		
		yield return new WaitForSeconds(0.65f);
		
		CashSoundFunc();
		
		if (PlayerPrefs.GetInt("LastScene") == 1)
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 50);
			
			HealthPercentageText.text = ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 50).ToString("0.");
		}
		else
		{
			TotalPointsF = TotalPointsF + ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 250);
			
			HealthPercentageText.text = ((Player1.GetComponent<HealthScript>().life / Player1.GetComponent<HealthScript>().StartLife) * 250).ToString("0.");
		}
		
		yield return new WaitForSeconds(0.65f);
		
		CashSoundFunc();
		
		// TotalPointsText is written only after all three bonuses are added, so it keeps its
		// earlier text during the reveal.
		TotalPointsText.text = TotalPointsF.ToString("0.");
	}
}
