/*
 * Sets up a stand-up challenge screen. On start it saves the hard-core flag, scales the shown
 * fighter to the screen's aspect ratio and copies the roster from StorePlayers. It then draws ten
 * distinct opponents (two easy, three medium, three hard and two legendary), saving each draw to
 * PlayerPrefs and showing its surname. Swiping cycles a selection index over the roster, and
 * optionally the player's own character, refilling the stat texts and rebuilding the preview model
 * each time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class StandUpChallange : MonoBehaviour {
	public int StageInt;
	public GameObject StorePlayersGO;
	public GameObject LoadingScreen;
	public GameObject LoadingCircle;
	public Text Player1HealthTxt;
	public Text Player1PowerTxt;
	public Text Player1DefenseTxt;
	public Text Player1StaminaTxt;
	public Text Player1SpeedTxt;
	public Text Player1TotalStrengthText;
	public Text Player1CountryTxt;
	public Text Player1NameTxt;
	public Text Player1AgeTxt;
	/// <summary>
	/// Current selection: indices below AvaibleCharacters.Count pick a roster fighter, and Count
	/// itself stands for the player's own character.
	/// </summary>
	public int SwipeInt;
	/// <summary>
	/// Subtracted from the swipe wrap bound. At 0 the cycle reaches Count and so includes the own
	/// character; at 1 it stops one short and skips it.
	/// </summary>
	public int NoMyCharacterInt;
	public GameObject CreatePlayerGO;
	public GameObject CurrentPlayer1GO;
	float realx;
	public bool HardCoreBool;
	public List<Text>YOUFIGHTVS = new List<Text>();
	public List<GameObject>EasyFighters = new List<GameObject>();
	public List<GameObject>MediumFighters = new List<GameObject>();
	public List<GameObject>HardFighters = new List<GameObject>();
	public List<GameObject>LegendaryFighters = new List<GameObject>();
	public List<GameObject>AvaibleCharacters = new List<GameObject>();
	/// <summary>
	/// Yields the load operation until isDone, logging its progress.
	/// </summary>
	IEnumerator StartLoading(string LevelName)
	{
		AsyncOperation async = Application.LoadLevelAsync(LevelName);
		while (!async.isDone)
		{
			Debug.Log(async.progress);
			yield return async;
		}
	}
	/// <summary>
	/// Appends every StorePlayers entry without clearing first, so a second call would list each
	/// fighter twice.
	/// </summary>
	public void ChallangeAvaibleCharacters()
	{
		for (int i = 0; i < StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters.Count; i++)
		{
			AvaibleCharacters.Add(StorePlayersGO.GetComponent<StorePlayers>().AvaibleCharacters[i]);
		}
	}
	public void LoadLevelFunc(string LevelName)
	{
		if (gameObject.activeSelf)
		{
			// Runs only while this screen is active, since the coroutine needs an active object to
			// run on.
			LoadingScreen.SetActive(true);
			LoadingCircle.SetActive(true);
			PlayerPrefs.SetInt("LastScene", 50);
			StartCoroutine(StartLoading(LevelName));
		}
	}
	public void SwipeLeft()
	{
		if (gameObject.activeSelf)
		{
			// Example with 5 characters: from 0 this wraps to 5, the own-character slot, when
			// NoMyCharacterInt is 0, and to 4 when it is 1.
			SwipeInt--;
			if (SwipeInt < 0)
			{
				SwipeInt = AvaibleCharacters.Count - NoMyCharacterInt;
			}
			// StartCareerFight runs before StoreCharactersFunc, which then reads the Player1
			// preference keys. When the own character is selected, 1000 is saved instead of an
			// index.
			if (SwipeInt != AvaibleCharacters.Count)
			{
				AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
				StoreCharactersFunc();
				PlayerPrefs.SetInt("StandUpPlayer", SwipeInt);
			}
			else
			{
				PlayerPrefs.SetInt("StandUpPlayer", 1000);
				MyCharacterFunc();
			}
		}
	}
	public void SwipeRight()
	{
		if (gameObject.activeSelf)
		{
			SwipeInt++;
			// Mirrors SwipeLeft: past Count - NoMyCharacterInt the index returns to the first
			// roster entry.
			if (SwipeInt > AvaibleCharacters.Count - NoMyCharacterInt)
			{
				SwipeInt = 0;
			}
			if (SwipeInt != AvaibleCharacters.Count)
			{
				AvaibleCharacters[SwipeInt].GetComponent<CareerFighter>().StartCareerFight(true, false);
				StoreCharactersFunc();
				PlayerPrefs.SetInt("StandUpPlayer", SwipeInt);
			}
			else
			{
				MyCharacterFunc();
				PlayerPrefs.SetInt("StandUpPlayer", 1000);
			}
		}
	}
	public void MyCharacterFunc()
	{
		// Reads the unprefixed player keys and applies no permanent boost, unlike
		// StoreCharactersFunc; unset keys read as 0.
		float PlayerHealth = PlayerPrefs.GetFloat("PlayerHealth");
		float PlayerPower = PlayerPrefs.GetFloat("PlayerPower");
		float PlayerDefense = PlayerPrefs.GetFloat("PlayerDefense");
		float PlayerStamina = PlayerPrefs.GetFloat("PlayerStamina");
		float PlayerSpeed = PlayerPrefs.GetFloat("PlayerSpeed");
		Debug.Log("SPEEED : " + PlayerSpeed.ToString());
		Player1HealthTxt.text = PlayerHealth.ToString("0.");
		Player1PowerTxt.text = PlayerPower.ToString("0.");
		Player1DefenseTxt.text = PlayerDefense.ToString("0.");
		Player1StaminaTxt.text = PlayerStamina.ToString("0.");
		Player1SpeedTxt.text = PlayerSpeed.ToString("0.");
		// The total sums the unrounded stats, so it can differ from the shown values: five stats
		// of 10.4 each show 10 apiece but total 52.
		Player1TotalStrengthText.text = (PlayerHealth + PlayerPower + PlayerDefense + PlayerStamina + PlayerSpeed).ToString("0.");
		Player1CountryTxt.text = PlayerPrefs.GetString("CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("PlayerName") + " " + PlayerPrefs.GetString("PlayerSurName");
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("PlayerAge");
		CreatePlayerGO.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(99, true, PlayerPrefs.GetString("PlayerName"));
	}
	public void StoreCharactersFunc()
	{
		float Player1Health = PlayerPrefs.GetFloat("Player1Health");
		float Player1Power = PlayerPrefs.GetFloat("Player1Power");
		float Player1Defense = PlayerPrefs.GetFloat("Player1Defense");
		float Player1Stamina = PlayerPrefs.GetFloat("Player1Stamina");
		float Player1Speed = PlayerPrefs.GetFloat("Player1Speed");
		// The key is the fighter's surname plus a suffix; an unset key gives 0 and leaves the
		// stats unchanged.
		int PermanentBoostInt = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost");
		// Percentage scaling in float arithmetic: 80 health with boost 10 gives 80 * 110 / 100 =
		// 88. The "0." format below then rounds to a whole number, so 87.6 shows as 88.
		Player1Health = Player1Health * (100 + PermanentBoostInt) / 100;
		Player1Power = Player1Power * (100 + PermanentBoostInt) / 100;
		Player1Defense = Player1Defense * (100 + PermanentBoostInt) / 100;
		Player1Stamina = Player1Stamina * (100 + PermanentBoostInt) / 100;
		Player1Speed = Player1Speed * (100 + PermanentBoostInt) / 100;
		Debug.Log("SPEEED : " + Player1Speed.ToString());
		Player1HealthTxt.text = Player1Health.ToString("0.");
		Player1PowerTxt.text = Player1Power.ToString("0.");
		Player1DefenseTxt.text = Player1Defense.ToString("0.");
		Player1StaminaTxt.text = Player1Stamina.ToString("0.");
		Player1SpeedTxt.text = Player1Speed.ToString("0.");
		Player1TotalStrengthText.text = (Player1Health + Player1Power + Player1Defense + Player1Stamina + Player1Speed).ToString("0.");
		Player1CountryTxt.text = PlayerPrefs.GetString("Player1CountryName");
		Player1NameTxt.text = PlayerPrefs.GetString("Player1Name") + " " + PlayerPrefs.GetString("Player1Surname");
		Player1AgeTxt.text = "Age: " + PlayerPrefs.GetString("Player1Age");
		CreatePlayerGO.GetComponent<CreatePrefabPlayer>().CreatePlayerFunc(101, true, PlayerPrefs.GetString("Player1Name"));
	}
	// Use this for initialization
	void Start () {
		if(HardCoreBool)
		{
			PlayerPrefs.SetInt("HardCore",1);
		}
		else
		{
			PlayerPrefs.SetInt("HardCore",0);
		}
		// Scales relative to 16:9. A 4:3 screen gives realx = 1 + 1.778 - 1.333 ≈ 1.444, shrinking
		// the model to about 0.80 of its scale; at 16:9 realx is 1, so the scale is only
		// multiplied by 1.15.
		var screenResolution = Camera.main.pixelWidth / (float)Camera.main.pixelHeight;
		realx = 16.0f / 9.0f;
		realx = 1.0f + realx - screenResolution;
		if (CurrentPlayer1GO)
		{
			CurrentPlayer1GO.transform.localScale = CurrentPlayer1GO.transform.localScale / realx * 1.15f;
		}
		ChallangeAvaibleCharacters ();
		// Integer Random.Range excludes its upper bound. Removing each pick keeps later draws from
		// the same tier distinct. The saved index points into the list as it stood at that draw,
		// so stage 2's index counts from an easy list already missing stage 1's fighter. Each tier
		// needs at least as many entries as draws taken from it, and YOUFIGHTVS needs ten texts.
		int EasyFighter = Random.Range (0, EasyFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage1", EasyFighter);
		YOUFIGHTVS [0].text = EasyFighters [EasyFighter].GetComponent<CareerFighter> ().Surname;
		EasyFighters.RemoveAt (EasyFighter);
		int EasyFighter2 = Random.Range (0, EasyFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage2", EasyFighter2);
		YOUFIGHTVS [1].text = EasyFighters [EasyFighter2].GetComponent<CareerFighter> ().Surname;
		EasyFighters.RemoveAt (EasyFighter2);
		int MediumFighter = Random.Range (0, MediumFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage3", MediumFighter);
		YOUFIGHTVS [2].text = MediumFighters [MediumFighter].GetComponent<CareerFighter> ().Surname;
		MediumFighters.RemoveAt (MediumFighter);
		int MediumFighter2 = Random.Range (0, MediumFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage4", MediumFighter2);
		YOUFIGHTVS [3].text = MediumFighters [MediumFighter2].GetComponent<CareerFighter> ().Surname;
		MediumFighters.RemoveAt (MediumFighter2);
		int MediumFighter3 = Random.Range (0, MediumFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage5", MediumFighter3);
		YOUFIGHTVS [4].text = MediumFighters [MediumFighter3].GetComponent<CareerFighter> ().Surname;
		MediumFighters.RemoveAt (MediumFighter3);
		int HardFighter = Random.Range (0, HardFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage6", HardFighter);
		YOUFIGHTVS [5].text = HardFighters [HardFighter].GetComponent<CareerFighter> ().Surname;
		HardFighters.RemoveAt (HardFighter);
		int HardFighter2 = Random.Range (0, HardFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage7", HardFighter2);
		YOUFIGHTVS [6].text = HardFighters [HardFighter2].GetComponent<CareerFighter> ().Surname;
		HardFighters.RemoveAt (HardFighter2);
		int HardFighter3 = Random.Range (0, HardFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage8", HardFighter3);
		YOUFIGHTVS [7].text = HardFighters [HardFighter3].GetComponent<CareerFighter> ().Surname;
		HardFighters.RemoveAt (HardFighter3);
		int LegendaryFighter = Random.Range (0, LegendaryFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage9", LegendaryFighter);
		YOUFIGHTVS [8].text = LegendaryFighters [LegendaryFighter].GetComponent<CareerFighter> ().Surname;
		LegendaryFighters.RemoveAt (LegendaryFighter);
		int LegendaryFighter2 = Random.Range (0, LegendaryFighters.Count);
		PlayerPrefs.SetInt ("StandUpChallangeStage10", LegendaryFighter2);
		YOUFIGHTVS [9].text = LegendaryFighters [LegendaryFighter2].GetComponent<CareerFighter> ().Surname;
		LegendaryFighters.RemoveAt (LegendaryFighter2);
		// Advances the selection once from its inspector value so the texts and preview are filled
		// on entry.
		SwipeRight ();
	}
}
