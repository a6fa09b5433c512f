/*
 * Checks the reward and ad components: a one-time seasonal gift, the career-stage gold bonus, the
 * challenge result board, tournament and play-off payouts, the tournament chooser, league loading,
 * and rewards tied to ad results. The helpers wire each component's UI fields, often on an object
 * that is switched on last, and run a frame or a span of time. Payouts are read back from the Gold
 * pref and the text fields. Advertisement.MakeReady sets the result the next shown ad reports, and
 * Advertisement.Shown lists the placements that were shown.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RewardTests : SceneTest {

	static XMASSpecial Xmas() {
		// The object is created inactive so XMasBool and the border are set before start-up.
		XMASSpecial xmas = Add<XMASSpecial>(false);
		xmas.XMasBool = true;
		xmas.XmasBorder = Obj("XmasBorder", false);
		xmas.gameObject.SetActive(true);
		return xmas;
	}

	[Fact]
	public void ChristmasSpecialIsGrantedOnceThenHidden() {
		PlayerPrefs.SetInt("Gold", 100);
		XMASSpecial xmas = Xmas();
		// The first grant should raise Gold from 100 to 300, set Perks 10, BoostPool 50 and
		// XMASCloth2 1, and show the border.
		xmas.StartXmasSpecialFunc();
		Assert.Equal(300, PlayerPrefs.GetInt("Gold"));
		Assert.Equal(10, PlayerPrefs.GetInt("Perks"));
		Assert.Equal(50, PlayerPrefs.GetInt("BoostPool"));
		Assert.Equal(1, PlayerPrefs.GetInt("XMASCloth2"));
		Assert.True(xmas.XmasBorder.activeSelf);

		// A second call should pay nothing and hide the object. A new gift object in the same
		// scene should also end up inactive, so the once-only mark is kept outside the object.
		xmas.StartXmasSpecialFunc();
		Assert.Equal(300, PlayerPrefs.GetInt("Gold"));
		Assert.False(xmas.gameObject.activeSelf);
		Assert.False(Xmas().gameObject.activeSelf);
	}

	static CongratulationStepBorder StageBonus(int stage) {
		// CareerStage is saved before the component is added, so start-up reads the stage it is
		// meant to check.
		PlayerPrefs.SetInt("CareerStage", stage);
		CongratulationStepBorder bonus = Add<CongratulationStepBorder>();
		bonus.ConGratsBorder = Obj("Border", false);
		bonus.GoldText = NewText();
		StandIn.Frame(0.1f);
		return bonus;
	}

	[Fact]
	public void CareerStageBonusIsPaidOncePerMultipleOfEight() {
		// Stage 8 should pay 10 gold and show the border. A second object at stage 8 and one at
		// stage 9 should pay nothing, while stage 72 should add 500 (10 → 510).
		CongratulationStepBorder bonus = StageBonus(8);
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("10", bonus.GoldText.text);
		Assert.True(bonus.ConGratsBorder.activeSelf);

		Assert.False(StageBonus(8).ConGratsBorder.activeSelf);
		Assert.False(StageBonus(9).ConGratsBorder.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		StageBonus(72);
		Assert.Equal(510, PlayerPrefs.GetInt("Gold"));
	}

	static WinBoardChallange ChallengeBoard(int stage, float life1, float life2, bool hardCore = false) {
		// A new scene is started on every call, so Gold and HardCore from an earlier board do not
		// carry over.
		StandIn.NewScene();
		PlayerPrefs.SetInt("HardCore", hardCore ? 1 : 0);
		HealthScript player1 = Add<HealthScript>(), player2 = Add<HealthScript>();
		// life1 and life2 decide the winner; for example, 80 against 0 is a win for player 1.
		player1.lifePercentage = life1;
		player2.lifePercentage = life2;
		WinBoardChallange board = Add<WinBoardChallange>();
		board.gameObject.AddComponent<AudioSource>();
		board.CashSound = new AudioClip { name = "Cash" };
		board.GameLogicGO = Obj("GameLogic");
		board.GameLogicGO.AddComponent<ChallangeInGame>().ChallangeStageInt = stage;
		board.GoldText = NewText();
		board.StageText = NewText();
		board.WinLooseText = NewText();
		board.Player1GO = player1.gameObject;
		board.Player2GO = player2.gameObject;
		StandIn.Frame(0.1f);
		return board;
	}

	[Fact]
	public void ChallengeWinPaysTheNextStagesGold() {
		// Winning at stage 4 should show stage 5, pay 50 gold, show "CONGRATULATION!" and play the
		// cash sound.
		WinBoardChallange board = ChallengeBoard(4, 80, 0);
		Assert.Equal("5", board.StageText.text);
		Assert.Equal("50", board.GoldText.text);
		Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("CONGRATULATION!", board.WinLooseText.text);
		Assert.True(board.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ChallengeTablesLossesAndStagesOutsideTheTable() {
		// The hard-core win at stage 4 pays 500, ten times the normal 50.
		ChallengeBoard(4, 80, 0, hardCore: true);
		Assert.Equal(500, PlayerPrefs.GetInt("Gold"));

		// A loss (10 against 60) should keep stage 4 and pay 25.
		WinBoardChallange board = ChallengeBoard(4, 10, 60);
		Assert.Equal("4", board.StageText.text);
		Assert.Equal(25, PlayerPrefs.GetInt("Gold"));

		// A hard-core draw at stage 2 should keep the stage and pay 50.
		Assert.Equal("2", ChallengeBoard(2, 50, 50, hardCore: true).StageText.text);
		Assert.Equal(50, PlayerPrefs.GetInt("Gold"));

		// A win at stage 11 should show stage 12 but report "LOOSE" and pay nothing.
		board = ChallengeBoard(11, 80, 0);
		Assert.Equal("12", board.StageText.text);
		Assert.Equal("LOOSE", board.WinLooseText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
	}

	/// <summary>
	/// Returns a text carrying GoldEarnedScript, which the payout components are given as the
	/// object that shows the gold.
	/// </summary>
	static Text GoldShown() {
		Text gold = NewText();
		gold.gameObject.AddComponent<GoldEarnedScript>();
		return gold;
	}

	[Fact]
	public void TournamentPaysByTheChosenTournament() {
		int[] paid = new int[5];
		Text shown = null, total = null;
		// Each tournament choice gets a new scene and one second of time, so paid[choice] holds
		// only that choice's payout. Choice 4 pays 0.
		for (int choice = 0; choice < 5; choice++) {
			StandIn.NewScene();
			WinTournament win = Add<WinTournament>();
			win.gameObject.AddComponent<AudioSource>();
			win.TournamentChooseInt = choice;
			total = Add<Text>(false);
			total.text = "-";
			win.TotalPointsText = total.gameObject;
			win.GloabalGold = (shown = GoldShown()).gameObject;
			Run(1f);
			paid[choice] = PlayerPrefs.GetInt("Gold");
		}

		Assert.Equal(new[] { 20, 50, 100, 200, 0 }, paid);
		// The total-points text is created inactive and should end up active with its text
		// unchanged. The gold text from the last round should show "0".
		Assert.Equal("-", total.text);
		Assert.True(total.gameObject.activeSelf);
		Assert.Equal("0", shown.text);
	}

	[Fact]
	public void PlayOffsPayAfterTheBoardHasShown() {
		PlayerPrefs.SetInt("Gold", 10);
		WinPlayOffs win = Add<WinPlayOffs>();
		win.gameObject.AddComponent<AudioSource>();
		win.PlayoffsGold = 150;
		win.TotalPointsText = Add<Text>(false).gameObject;
		Text shown = GoldShown();
		win.GloabalGold = shown.gameObject;

		// Nothing should be paid by 1.9 s. By 2.9 s the 150 play-off gold should be added (10 →
		// 160) and shown in both texts.
		Run(1.9f);
		Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
		Run(1f);
		Assert.Equal(160, PlayerPrefs.GetInt("Gold"));
		Assert.Equal("150", win.TotalPointsText.GetComponent<Text>().text);
		Assert.Equal("160", shown.text);
	}

	[Fact]
	public void ChooserRerollsOnlyEnabledTournamentsAndHidesOnceOneRuns() {
		Tournament[] tournaments = new Tournament[4];
		for (int t = 0; t < 4; t++) {
			tournaments[t] = Add<Tournament>();
			// Every tournament gets three uniquely named fighters and two opponent texts, so a
			// drawn name shows which tournament it came from.
			for (int i = 0; i < 3; i++) tournaments[t].Fighters.Add(FightScene.Fighter("T" + t + "F" + i, 50).gameObject);
			tournaments[t].OpponentTexts = new[] { NewText(), NewText() };
		}
		// Only the disabled tournament should keep empty opponent texts after the reroll. Each
		// enabled one should show two different names from its own fighters.
		tournaments[1].enabled = false;
		WhichTournementChoose chooser = Add<WhichTournementChoose>();
		chooser.EasyTournament = tournaments[0].gameObject;
		chooser.MediumTournament = tournaments[1].gameObject;
		chooser.HardTournament = tournaments[2].gameObject;
		chooser.LegendaryTournament = tournaments[3].gameObject;
		StandIn.Frame(0.1f);
		chooser.RandomizeTournament();

		string[] easy = tournaments[0].OpponentTexts.Select(text => text.text).ToArray();
		Assert.All(easy, name => Assert.StartsWith("T0F", name));
		Assert.NotEqual(easy[0], easy[1]);
		Assert.StartsWith("T3F", tournaments[3].OpponentTexts[1].text);
		Assert.All(tournaments[1].OpponentTexts, text => Assert.Equal("", text.text));
		Assert.True(chooser.gameObject.activeSelf);

		// Once a tournament is running (TournamentStage 1), a new chooser should hide itself at
		// start-up.
		PlayerPrefs.SetInt("TournamentStage", 1);
		chooser = Add<WhichTournementChoose>();
		StandIn.Frame(0.1f);
		Assert.False(chooser.gameObject.activeSelf);
	}

	[Fact]
	public void LeagueLoadShowsTheLoadingScreenAndLoadsTheLevel() {
		loadLevelLeague league = Add<loadLevelLeague>();
		league.LoadingScreen = Obj("Loading", false);
		league.LoadingCircle = Obj("Circle", false);
		// Time is paused first so the assert can show that loading sets timeScale back to 1,
		// alongside LastScene 15, the loading circle and the "League" scene.
		Time.timeScale = 0;
		league.LoadLevelFunc("League");

		Assert.Equal(15, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(league.LoadingCircle.activeSelf);
		Assert.Equal("League", SceneManager.GetActiveScene().name);
	}

	static UnityTestAd AdsScreen() {
		// The store stays inactive until the ad, gold-roll, gamble and loading components are
		// wired. The roll border is also in the hide list.
		GameObject store = Obj("Store", false);
		UnityTestAd ads = store.AddComponent<UnityTestAd>();
		ads.RollBorderGO = Obj("RollBorder", false);
		ads.NotReadyText = Obj("NotReady", false);
		ads.HideGameObjects = new[] { ads.RollBorderGO };
		RollGold gold = store.AddComponent<RollGold>();
		gold.MinGold = 10;
		gold.MaxGold = 20;
		store.AddComponent<GambleScript>();
		LoadLevel load = store.AddComponent<LoadLevel>();
		load.LoadingScreen = Obj("Loading", false);
		load.LoadingCircle = Obj("Circle", false);
		store.SetActive(true);
		return ads;
	}

	[Fact]
	public void FinishedGoldVideoRollsGoldAndShowsTheRollBorderForAWhile() {
		UnityTestAd ads = AdsScreen();
		// A finished gold video should roll gold into 10 to 19, show the "rewardedVideoZone"
		// placement and show the roll border. The border should be hidden again by 4.6 s.
		Advertisement.MakeReady(ShowResult.Finished);
		ads.ShowRewardVideoADSGold();

		Assert.InRange(PlayerPrefs.GetInt("Gold"), 10, 19);
		Assert.Equal(new[] { "rewardedVideoZone" }, Advertisement.Shown);
		Assert.True(ads.RollBorderGO.activeSelf);
		Run(4.6f);
		Assert.False(ads.RollBorderGO.activeSelf);
	}

	[Fact]
	public void AdsRewardOnlyAFinishedVideoAndSayWhenNoneIsReady() {
		UnityTestAd ads = AdsScreen();
		// With no ad ready, neither call should show anything. The not-ready text should appear
		// and be hidden again within a further two seconds.
		ads.ShowShortVideoADS();
		ads.ShowRewardVideoADS();
		Run(1f);
		Assert.False(ads.IsReadyBool);
		Assert.Empty(Advertisement.Shown);
		Assert.True(ads.NotReadyText.activeSelf);
		Run(2f);
		Assert.False(ads.NotReadyText.activeSelf);

		Advertisement.MakeReady(ShowResult.Skipped);
		StandIn.Frame(0.1f);
		Assert.True(ads.IsReadyBool);
		Assert.Equal(new[] { "" }, Advertisement.Shown);
		// With Skipped and then Failed results, the asserts expect no reward of any kind and no
		// scene change.
		ads.ShowRewardVideoADS();
		ads.UnlockGym();
		Advertisement.MakeReady(ShowResult.Failed);
		ads.ShowRewardVideoADSGold();
		Assert.Equal(0, PlayerPrefs.GetInt("PowerUps") + PlayerPrefs.GetInt("Perks") + PlayerPrefs.GetInt("BoostPool") + PlayerPrefs.GetInt("Gold"));
		Assert.Equal("", SceneManager.GetActiveScene().name);

		Advertisement.MakeReady(ShowResult.Finished);
		// A finished reward video should grant exactly one unit in total across PowerUps, Perks
		// and BoostPool. UnlockGym should clear TrainingSparring and load "Training".
		ads.ShowRewardVideoADS();
		Assert.Equal(1, PlayerPrefs.GetInt("PowerUps") + PlayerPrefs.GetInt("Perks") + PlayerPrefs.GetInt("BoostPool"));
		PlayerPrefs.SetInt("TrainingSparring", 3);
		ads.UnlockGym();
		Assert.Equal(0, PlayerPrefs.GetInt("TrainingSparring"));
		Assert.Equal("Training", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void FightEndAdShowsOnlyWhenOneIsReady() {
		GameSceneADS ads = Add<GameSceneADS>();
		// TestFullScreen should show nothing while no ad is ready, and show exactly one ad once
		// one is.
		ads.TestFullScreen();
		Assert.Empty(Advertisement.Shown);
		Advertisement.MakeReady(ShowResult.Finished);
		ads.TestFullScreen();
		Assert.Single(Advertisement.Shown);
	}
}
