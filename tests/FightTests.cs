using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class FightTests : SceneTest {

	/// <summary>The fight scene loaded from a menu that picked Miller (60) against Stone (55).</summary>
	static FightScene Fight(int lastScene, Action<FightScene> before = null) {
		// The steps run in a set order. The scene is cleared, the mode is stored, both fighters
		// are picked, and the scene is built. The callback runs before Activate, so any
		// PlayerPrefs or fields it sets are already in place when activation reads them. The boost
		// test and the mode-key test depend on this.
		StandIn.NewScene();
		PlayerPrefs.SetInt("LastScene", lastScene);
		FightScene.Fighter("Miller", 60).StartCareerFight(true, false);
		FightScene.Fighter("Stone", 55).StartCareerFight(false, true);
		FightScene scene = FightScene.Build();
		before?.Invoke(scene);
		scene.Activate();
		return scene;
	}

	static FightScene Started(int lastScene = 1, Action<FightScene> before = null) {
		FightScene scene = Fight(lastScene, before);
		// Pressing the fight button and then running 2.7 s moves past the intro. The fight-button
		// test shows that play is enabled by 2.6 s, so Started returns a fight that is already
		// running.
		scene.Fight.StartFight();
		Run(2.7f);
		return scene;
	}

	/// <summary>
	/// Fills in the player's own fighter profile (surname Rocky, body fat, hair and stats of 80).
	/// Player1 should show this profile instead of Miller whenever the mode's key selects the
	/// player's own fighter.
	/// </summary>
	static void OwnFighter() {
		PlayerPrefs.SetString("PlayerSurName", "Rocky");
		PlayerPrefs.SetFloat("BodyFat", 60);
		PlayerPrefs.SetInt("HairStyle", 1);
		PlayerPrefs.SetInt("HairColor", 4);
		SetStats("Player", 80);
	}

	[Fact]
	public void ExampleQuickFightEndsOnTheVictoryBoard() {
		// Plays a whole quick fight and expects a win in the twelfth round with 600 points saved.
		WinBoard board = Program.QuickFight().Board;

		Assert.Equal("VICTORY", board.VictoryLooseText.text);
		Assert.Equal("Round: 12", board.GameLogicGO.GetComponent<RoundTimer>().RoundsText.text);
		Assert.Equal(600f, PlayerPrefs.GetFloat("PlayerPoints"));
	}

	[Fact]
	public void QuickFightDressesBothBoxersAndSetsTheirStats() {
		// The boost has to be set inside the callback. Set after Fight returns, it would come too
		// late for activation to read it.
		FightScene s = Fight(1, _ => PlayerPrefs.SetInt("MillerPermanentBoost", 10));

		Assert.Equal("Miller", s.Player1Name.text);
		Assert.Equal("Stone", s.Player2Name.text);
		Assert.Equal("Cloth1", TextureName(s.Player1Mesh, 0, "_MainTex"));
		Assert.Equal("BodyNormal2", TextureName(s.Player1Mesh, 1, "_NormalMap"));
		Assert.Equal("Skin0", TextureName(s.Player2Mesh, 1, "_DiffuseBase"));
		Assert.True(s.Player1Hair[1].activeSelf);
		Assert.False(s.Player1Hair[0].activeSelf);
		Assert.Equal(new Color(60 / 255f, 28 / 255f, 0, 1), HairColor(s.Player1Hair[1]));
		Assert.Equal(60, s.Player2Mesh.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(6));
		Assert.Equal(1.02f, s.Player1.transform.localScale.y);
		Assert.Equal(55, s.Player2.GetComponent<HealthScript>().lifePercentage);
		// Miller's Defense, 60 raised to 66 by his boost, cuts Stone's damage by 13.2%.
		Assert.Equal(s.Player2.GetComponent<AI>().StartDamagePercentage * 0.868f, s.Player2.GetComponent<InputScript>().DamagePercentage, 3);

		// Life is checked only after one frame, so it is read after the fighters' first frame has
		// run. The expected 66 equals Miller's 60 raised by the same tenth as his Defense.
		StandIn.Frame(0.1f);
		Assert.Equal(66, s.Player1.GetComponent<HealthScript>().life, 3);
	}

	[Fact]
	public void ModeKeysPickYourOwnFighterOrTheRosterProfile() {
		// YourFighter 1 in quick fight (mode 1) should switch Player1 to the Rocky profile, with
		// its own textures, hair colour, scale and life.
		FightScene s = Fight(1, _ => { OwnFighter(); PlayerPrefs.SetInt("YourFighter", 1); });
		Assert.Equal("Rocky", s.Player1Name.text);
		Assert.Equal("Cloth1", TextureName(s.Player1Mesh, 0, "_MainTex"));
		Assert.Equal("Texture3", TextureName(s.Player1Mesh, 1, "_NormalMap"));
		Assert.Equal(Color.black, HairColor(s.Player1Hair[1]));
		Assert.Equal(0.9875f, s.Player1.transform.localScale.y);
		Assert.Equal(80, s.Player1.GetComponent<HealthScript>().lifePercentage);

		// In tournament (2) and league (15), the keys TOURNAMENTPLAYER and LeaguePlayer choose the
		// fighter. With 1000 the tests expect Rocky; with 3 they expect the roster's Miller.
		Assert.Equal("Rocky", Fight(2, _ => { OwnFighter(); PlayerPrefs.SetInt("TOURNAMENTPLAYER", 1000); }).Player1Name.text);
		Assert.Equal("Miller", Fight(2, _ => PlayerPrefs.SetInt("TOURNAMENTPLAYER", 3)).Player1Name.text);
		Assert.Equal("Rocky", Fight(15, _ => { OwnFighter(); PlayerPrefs.SetInt("LeaguePlayer", 1000); }).Selected.Player1Name.text);
		Assert.Equal("Miller", Fight(15, _ => { OwnFighter(); PlayerPrefs.SetInt("LeaguePlayer", 3); }).Player1Name.text);
	}

	[Fact]
	public void CareerSkillLevelsAndTheBoostRaiseStatsAndTheBoostIsUsedUp() {
		FightScene s = Fight(10, _ => {
			SetStats("Player", 50);
			PlayerPrefs.SetInt("LIFE", 4);
			PlayerPrefs.SetInt("BoostUsable", 20);
			PlayerPrefs.SetInt("REDUCEDDAMAGE", 4);
		});

		// The expected 60.5 equals 50 × 1.1 × 1.1.
		Assert.Equal(60.5f, s.Player1.GetComponent<HealthScript>().lifePercentage, 3);
		// Four reduced-damage levels and a Defense of 50 each cut the enemy's damage by 10%.
		Assert.Equal(s.Player2.GetComponent<AI>().StartDamagePercentage * 0.81f, s.Player2.GetComponent<InputScript>().DamagePercentage, 3);
		// BoostUsable drops to 0 during activation, so the boost counts for one fight only.
		Assert.Equal(0, PlayerPrefs.GetInt("BoostUsable"));
	}

	[Fact]
	public void EnemyBlockChanceIntervalAndCounterAttackAreBounded() {
		FightScene s = Fight(1);
		AI ai = s.Player2.GetComponent<AI>();
		InputScript player1 = s.Player1.GetComponent<InputScript>();

		// The enemy's stats change after the scene is active, so PowerFunc is called again to
		// recompute the AI values. Stats of 20, 90 and 200 cover the low end, a high stat and an
		// out-of-range one. For example, CounterAttackChance reads 40, then 54, then 62.5.
		SetStats("Enemy", 20);
		s.Selected.PowerFunc(100, false);
		Assert.Equal(2.2f, ai.PunchInterval, 3);
		Assert.Equal(40, ai.CounterAttackChance);
		Assert.Equal(11, player1.EnemyBlockChance, 3);

		SetStats("Enemy", 90);
		s.Selected.PowerFunc(100, false);
		Assert.Equal(1.9f, ai.PunchInterval);
		Assert.Equal(54, ai.CounterAttackChance, 3);

		SetStats("Enemy", 200);
		s.Selected.PowerFunc(100, false);
		Assert.Equal(62.5f, ai.CounterAttackChance);
		Assert.Equal(77.5f, player1.EnemyBlockChance);
	}

	[Fact]
	public void LeagueAndPlayOffMatchesCountTheirDayAndStage() {
		// Starting a league fight (15) raises GameDays from 3 to 4 and sets LeagueGameStarted to
		// 1.
		Fight(15, _ => PlayerPrefs.SetInt("GameDays", 3));
		Assert.Equal(4, PlayerPrefs.GetInt("GameDays"));
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueGameStarted"));

		// Starting a play-off fight (16) moves PlayOFFStage from 1 to 2 and clears WinPlayOFFS to
		// 0.
		Fight(16, _ => { PlayerPrefs.SetInt("PlayOFFStage", 1); PlayerPrefs.SetInt("WinPlayOFFS", 1); });
		Assert.Equal(2, PlayerPrefs.GetInt("PlayOFFStage"));
		Assert.Equal(0, PlayerPrefs.GetInt("WinPlayOFFS"));
	}

	[Fact]
	public void ChallengeMeetsTheAnnouncedOpponentAtHardCoreDamage() {
		StandUpChallange hardCore = null;
		// With HardCore set to 1, the scene is expected to use the hard challenge list rather than
		// the normal one. Stage 2 should bring in that list's third fighter, named Hard2.
		FightScene s = Fight(50, scene => {
			PlayerPrefs.SetInt("HardCore", 1);
			PlayerPrefs.SetInt("StandUpChallangeStage1", 2);
			scene.Selected.StandUpChallangeGO = Challange("Normal").gameObject;
			scene.Selected.HardCoreChallangeGO = (hardCore = Challange("Hard")).gameObject;
		});

		Assert.Equal("Hard2", s.Player2Name.text);
		// Once the announced fighter is taken out, the hard list holds only the other two.
		Assert.Equal(new[] { "Hard0", "Hard1" }, hardCore.EasyFighters.ConvertAll(f => f.name));
		// (15 + 50) × (0.7 + 50/500) × 0.75 × 2.5 × 1.4 × 0.65, times 3.5 in the challenge
		Assert.Equal(310.54, s.Player2.GetComponent<AI>().StartDamagePercentage, 1);
	}

	/// <summary>
	/// Builds an inactive challenge holding three fighters named prefix0 to prefix2, with stats of
	/// 30, 40 and 50.
	/// </summary>
	static StandUpChallange Challange(string prefix) {
		StandUpChallange challange = Add<StandUpChallange>(false);
		for (int i = 0; i < 3; i++) challange.EasyFighters.Add(FightScene.Fighter(prefix + i, 30 + 10 * i).gameObject);
		return challange;
	}

	[Fact]
	public void FightButtonResetsTheBoxersThenStartsPlayAfterTheIntro() {
		FightScene s = Fight(1);
		s.Fight.StartFight();

		// Right after the button press, the boxers sit at fixed start poses, the logo animation
		// and its sound play, and the AI is still off.
		Assert.Equal(new Vector3(-0.4716225f, 0.98f, -0.5000821f), s.Player2.transform.position);
		Assert.Equal(new Vector3(0, 230, 0), s.Player1.transform.eulerAngles);
		Assert.True(s.Player1.GetComponent<Animator>().GetBool("StayUpKO"));
		Assert.Equal("NewBoxerAC 1", s.Player2.GetComponent<Animator>().runtimeAnimatorController.name);
		Assert.True(s.Fight.BoxingLogo.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("BoxingLogoAnim"));
		Assert.Equal("BoxLogo", s.GameLogic.GetComponent<AudioSource>().clip.name);
		Assert.False(s.Player2.GetComponent<AI>().enabled);

		// After 2.6 s the bell has rung and every control that the intro held back is on,
		// including the combo buttons and the combo bar.
		Run(2.6f);
		Assert.Equal("BoxingBell", s.GameLogic.GetComponent<AudioSource>().clip.name);
		Assert.True(s.Timer.enabled);
		Assert.True(s.Player2.GetComponent<AI>().enabled);
		Assert.True(s.GameLogic.GetComponent<PlayerMovement>().enabled);
		Assert.True(s.GameLogic.GetComponent<TouchScript>().enabled);
		Assert.True(s.Player1.GetComponent<InputScript>().enabled);
		Assert.False(s.Player2.GetComponent<InputScript>().CantAttackBool);
		Assert.False(s.Player1.GetComponent<Animator>().GetBool("StayUpKO"));
		Assert.True(s.ComboButtons[2].activeSelf);
		Assert.True(s.ComboBar.activeSelf);
	}

	[Fact]
	public void RoundClockWarnsThenRunsTheNextRoundFaster() {
		FightScene s = Started();
		// Started has already used 2.7 s. After 170.5 s more of the 180 s round, 9.5 s remain, and
		// the clock shows them as 0:09 together with the warning sound.
		Run(170.5f);
		Assert.Equal("RoundEndsTapping", s.GameLogic.GetComponent<AudioSource>().clip.name);
		Assert.Equal("0:09", s.RoundTimerText.text);

		// Ten more seconds run past the end of the round. The round counter reads 2, the clock
		// resets to 3:00, and the timer stays off while the boxers stand for the next round.
		Run(10f);
		Assert.Equal("Round: 2", s.RoundsText.text);
		Assert.Equal("3:00", s.RoundTimerText.text);
		Assert.False(s.Timer.enabled);
		Assert.True(s.Player1.GetComponent<Animator>().GetBool("StayUpKO"));

		// Triple speed down to the last ten seconds: about 67 s instead of 180.
		Run(72f);
		Assert.Equal("Round: 3", s.RoundsText.text);
	}

	[Fact]
	public void AfterTheTwelfthRoundTheFightIsDecidedOnPoints() {
		FightScene s = Started();
		// With the counter already at 12, running one full round (181 s) ends the fight. Player1
		// wins on points, so the KO image stays hidden.
		s.Timer.RoundsInt = 12;
		Run(181f);

		Assert.True(s.Player1.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("VictoryJump"));
		Assert.False(s.KOImage.activeSelf);
		Assert.False(s.Timer.enabled);
	}

	[Fact]
	public void ChallengeHasNoRoundClock() {
		// Mode 50 is the challenge. Its timer switches itself off and the clock stays at 3:00 even
		// after a second has passed.
		PlayerPrefs.SetInt("LastScene", 50);
		RoundTimer timer = Add<RoundTimer>();
		timer.RoundTimerText = NewText();
		Run(1f);

		Assert.False(timer.enabled);
		Assert.Equal("3:00", timer.RoundTimerText.text);
	}

	[Fact]
	public void PointsDecisionPlaysTheResultThenHandsOnToTheWinBoard() {
		FightScene s = Started();
		// Five points for Player2 against Player1's unset points give Player2 the decision.
		// Player1 should therefore get the defeat animation and the LOSE board.
		s.Points.Player2Points = 5;
		s.Points.WinPoints();

		Assert.True(s.Player1.GetComponent<Animator>().GetBool("DefeatBool"));
		Assert.True(s.Player2.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("VictoryJump"));
		Assert.False(s.Player1.GetComponent<InputScript>().enabled);
		Assert.False(s.Player2.GetComponent<AI>().enabled);
		Assert.False(s.Timer.enabled);
		Assert.False(s.ComboBar.activeSelf);
		Assert.False(s.BigBorder.activeSelf);

		// The camera and board changes are spread over time: the standing pose returns after 0.6
		// s, and the win cameras switch about 5.5 s later.
		Run(0.6f);
		Assert.True(s.Player1.GetComponent<Animator>().GetBool("StayUpKO"));
		Run(5.5f);
		Assert.False(s.MainCamera.activeSelf);
		Assert.True(s.WinCamera2.activeSelf);
		Assert.False(s.WinCamera1.activeSelf);

		// The board has finished filling in once its total-points text is no longer empty.
		FightScene.RunUntil(() => s.Board.TotalPointsText.text != "");
		Assert.Equal("LOSE", s.Board.VictoryLooseText.text);
		Assert.Equal("50", s.Board.VictoryPointsText.text);
		Assert.Equal(550f, PlayerPrefs.GetFloat("PlayerPoints"));
	}

	[Fact]
	public void KnockoutFreezesPlayShowsTheReplayAnAdAndTheLosingBoard() {
		FightScene s = Started();
		Advertisement.MakeReady(ShowResult.Finished);
		s.Win.Win(true);

		Assert.False(s.Player2.GetComponent<AI>().enabled);
		Assert.False(s.Player1.GetComponent<InputScript>().enabled);
		Assert.False(s.GameLogic.GetComponent<StartScript>().enabled);
		Assert.False(s.GameLogic.GetComponent<PlayerMovement>().enabled);
		Assert.True(s.ReplayCam.activeSelf);
		Assert.All(s.HudButtons, hud => Assert.False(hud.activeSelf));

		FightScene.RunUntil(() => s.Board.TotalPointsText.text != "");
		Assert.Equal(new[] { "" }, Advertisement.Shown);
		Assert.False(s.HidePlayerBorder.activeSelf);
		Assert.False(s.ReplayCam.activeSelf);
		Assert.Equal("LOSE", s.Board.VictoryLooseText.text);
		Assert.Equal("50", s.Board.VictoryPointsText.text);

		s = Started();
		// NoCommercial set to 1 should suppress the ad even though one is ready.
		PlayerPrefs.SetInt("NoCommercial", 1);
		Advertisement.MakeReady(ShowResult.Finished);
		s.Win.Win(false);
		FightScene.RunUntil(() => s.WinCamera2.activeSelf);
		Assert.Empty(Advertisement.Shown);
	}

	/// <summary>The win board alone, after a fight that left Player1 at half health.</summary>
	static FightScene Board(int lastScene, bool player1KO, Action<FightScene> before = null) {
		// Unlike Fight, this builds the scene without picking fighters or activating it, and sets
		// LastScene after Build. The result is fixed: Player1 at 50 of 100 life, 10 hits, and 5
		// blocks by Player2. The callback runs before the win camera turns on, and the 3 s run
		// that follows lets the board fill in.
		StandIn.NewScene();
		FightScene s = FightScene.Build();
		PlayerPrefs.SetInt("LastScene", lastScene);
		HealthScript health = s.Player1.GetComponent<HealthScript>();
		health.StartLife = 100;
		health.life = 50;
		s.Player1.GetComponent<InputScript>().TotalHits = 10;
		s.Player2.GetComponent<InputScript>().TotalBlocks = 5;
		s.Win.Player1KOs = player1KO;
		before?.Invoke(s);
		s.WinCamera2.SetActive(true);
		Run(3f);
		return s;
	}

	[Fact]
	public void QuickFightBoardShowsDoubledHitsAndSavesHealthAtFiveHundred() {
		// Strike points of 20 and block points of 10 are the 10 hits and 5 blocks doubled.
		FightScene s = Board(1, false);

		Assert.Equal("VICTORY", s.Board.VictoryLooseText.text);
		Assert.Equal("20", s.Board.StrikePointsText.text);
		Assert.Equal("10", s.Board.BlockPointsText.text);
		Assert.Equal("25", s.Board.HealthPercentageText.text);
		Assert.Equal("155", s.Board.TotalPointsText.text);
		Assert.Equal(380f, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.True(s.Board.LoadLevelGO.GetComponent<LoadLevel>().EndGameBool);

		// When Player1 is knocked out, the saved total is 330 instead of 380.
		Board(1, true);
		Assert.Equal(330f, PlayerPrefs.GetFloat("PlayerPoints"));
	}

	[Fact]
	public void TournamentAndPlayOffBoardsRecordTheResult() {
		Assert.Equal("VICTORY", Board(2, false).Board.VictoryLooseText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("TournamentStage"));
		Assert.Equal(1, PlayerPrefs.GetInt("WinTournament"));
		Assert.Equal(390f, PlayerPrefs.GetFloat("PlayerPoints"));

		// A tournament loss at stage 1 is expected to award 250 points, move TournamentStage to 2
		// and clear WinTournament.
		FightScene s = Board(2, true, _ => PlayerPrefs.SetInt("TournamentStage", 1));
		Assert.Equal("250", s.Board.VictoryPointsText.text);
		Assert.Equal(2, PlayerPrefs.GetInt("TournamentStage"));
		Assert.Equal(0, PlayerPrefs.GetInt("WinTournament"));

		// Play-off boards use WINNER and LOSER instead of VICTORY and LOSE, and set WinPlayOFFS to
		// 1 or 0.
		Assert.Equal("WINNER", Board(16, false).Board.VictoryLooseText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("WinPlayOFFS"));
		Assert.Equal("LOSER", Board(16, true).Board.VictoryLooseText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("WinPlayOFFS"));
	}

	[Fact]
	public void CareerBoardAdvancesTheStageOnlyAgainstTheStageFighter() {
		// Beating the stage fighter (stage 5, fighter 5) should raise CareerStage to 6, Training
		// to 10, CareerGames to 30 and SkillPoints to 3. Beating any other fighter (fighter 2)
		// should leave the stage at 5 and Training at 2.
		Board(10, false, _ => {
			PlayerPrefs.SetInt("CareerStage", 5);
			PlayerPrefs.SetInt("CareerStageFighter", 5);
			PlayerPrefs.SetInt("CareerGames", 29);
		});
		Assert.Equal(6, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(10, PlayerPrefs.GetInt("Training"));
		Assert.Equal(30, PlayerPrefs.GetInt("CareerGames"));
		Assert.Equal(3, PlayerPrefs.GetInt("SkillPoints"));

		Board(10, false, _ => { PlayerPrefs.SetInt("CareerStage", 5); PlayerPrefs.SetInt("CareerStageFighter", 2); });
		Assert.Equal(5, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(2, PlayerPrefs.GetInt("Training"));

		Assert.Equal("LOSE", Board(10, true, _ => { PlayerPrefs.SetInt("CareerStage", 5); PlayerPrefs.SetInt("CareerStageFighter", 5); }).Board.VictoryLooseText.text);
		Assert.Equal(5, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(2, PlayerPrefs.GetInt("Training"));
		Assert.Equal(0, PlayerPrefs.GetInt("WinCareer"));

		// Beating Bradley at stage 79 should open SecondCareer and reset CareerStage and
		// CareerGames to 0.
		Board(10, false, s => { PlayerPrefs.SetInt("CareerStage", 79); s.Player2Name.text = "Bradley"; });
		Assert.Equal(1, PlayerPrefs.GetInt("SecondCareer"));
		Assert.Equal(0, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(0, PlayerPrefs.GetInt("CareerGames"));
	}

	[Fact]
	public void LeagueBoardUpdatesBothFightersInTheTable() {
		// The enemy Ali is registered under the resource path the board loads, and
		// MyLeaguePlayerGO names Player1 Rocky. The league keys are built from these names, for
		// example LeagueRockyWins.
		Action<FightScene> league = s => {
			PlayerPrefs.SetString("LeagueEnemy", "Ali");
			StandIn.Register("Fighters/Legendary/Ali", FightScene.Fighter("Ali", 70).gameObject);
			s.Board.MyLeaguePlayerGO = FightScene.Fighter("Rocky", 70).gameObject;
		};
		// Player1KOs false means Player1 won by knockout. Rocky gets a win, a KO and 3 points, and
		// Ali gets a loss.
		Board(15, false, league);
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueRockyWins"));
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueRockyKOs"));
		Assert.Equal(3, PlayerPrefs.GetInt("LeagueRockyPoints"));
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueAliLooses"));

		Board(15, true, league);
		Assert.Equal(3, PlayerPrefs.GetInt("LeagueAliPoints"));
		Assert.Equal(1, PlayerPrefs.GetInt("LeagueRockyLooses"));

		// A win on points 6:5, the round clock ending the twelfth round: 2 points and no KO.
		FightScene f = Started(15, league);
		// Starting at round 12 lets the round clock end the fight, and 6 points against 5 decide
		// it for Player1.
		f.Timer.RoundsInt = 12;
		f.Points.Player1Points = 6;
		f.Points.Player2Points = 5;
		FightScene.RunUntil(() => f.Board.TotalPointsText.text != "");
		Assert.Equal(2, PlayerPrefs.GetInt("LeagueRockyPoints"));
		Assert.Equal(0, PlayerPrefs.GetInt("LeagueRockyKOs"));
	}

	static WinCareerScript Finale(FightScene s) {
		// Attaches a career finale to the scene's game logic. Its camera, board and belt objects
		// start inactive, while the coaches, the ring and one crowd object start active, so the
		// test can watch which ones the finale switches.
		WinCareerScript finale = s.GameLogic.AddComponent<WinCareerScript>();
		finale.Player1GO = s.Player1;
		finale.Player2GO = s.Player2;
		finale.CelebrationCareerCam = s.Add("CelebrationCam", false);
		finale.AllENDGO = s.Add("AllEnd", false);
		finale.BeltGO = s.Add("Belt", false);
		finale.EndCarrerCam2GO = s.Add("EndCam2", false);
		finale.EndingBorderGO = s.Add("EndingBorder", false);
		finale.RegularWinBoardGO = s.Add("RegularBoard", false);
		finale.CoachGO1 = s.Add("Coach1");
		finale.CoachGO2 = s.Add("Coach2");
		finale.RIngGO = s.Add("Ring");
		finale.DestroyCareerEndingStuff = new[] { s.Add("Crowd") };
		return finale;
	}

	[Fact]
	public void CareerFinaleIsKeptOnlyWhenDueAndEndsOnTheRightBoard() {
		WinCareerScript finale = null;
		// Stage 79 against Bradley makes the finale due. The points win then shows the belt, hides
		// the ring and Player2, and plays the career-end animation.
		FightScene s = Fight(10, scene => {
			PlayerPrefs.SetInt("CareerStage", 79);
			PlayerPrefs.SetString("EnemySurname", "Bradley");
			finale = Finale(scene);
		});
		s.Points.WinPoints();

		Assert.Equal(1, PlayerPrefs.GetInt("SecondCareer"));
		Assert.False(s.Player2.activeSelf);
		Assert.True(finale.BeltGO.activeSelf);
		Assert.False(finale.RIngGO.activeSelf);
		Assert.True(s.Player1.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("CareerEndAnimation"));
		Run(11.2f);
		Assert.True(finale.EndCarrerCam2GO.activeSelf);
		Assert.False(finale.CelebrationCareerCam.activeSelf);
		// A destroyed Unity object converts to false. This shows the crowd object was destroyed
		// after 11.2 s.
		Assert.False((bool)finale.DestroyCareerEndingStuff[0]);
		Assert.True(finale.RegularWinBoardGO.activeSelf);

		// With CareerStage at 80, running the finale again ends on the ending border instead of
		// the regular board.
		PlayerPrefs.SetInt("CareerStage", 80);
		finale.WinCareerFunction();
		Run(11.2f);
		Assert.True(finale.EndingBorderGO.activeSelf);

		// In a play-off fight the finale stays enabled and keeps the belt. In a career fight that
		// is not due, it disables itself and destroys the belt and the ending border.
		Assert.True(Fight(16, scene => finale = Finale(scene)).GameLogic.GetComponent<WinCareerScript>().enabled);
		Assert.True((bool)finale.BeltGO);
		Fight(10, scene => finale = Finale(scene));
		Assert.False(finale.enabled);
		Assert.False((bool)finale.BeltGO);
		Assert.False((bool)finale.EndingBorderGO);
	}

	[Fact]
	public void CornerPressesFillTheBarItDrainsAndOverfillSendsPlayer1Back() {
		// Player1 starts knocked down: standing pose set, input off, attacks blocked. Corner
		// success should undo all three.
		GameObject player1 = Obj("Player1");
		player1.AddComponent<Animator>().SetBool("StayUpKO", true);
		InputScript input = player1.AddComponent<InputScript>();
		input.enabled = false;
		input.CantAttackBool = true;
		player1.AddComponent<HealthScript>();
		GameObject bar = Obj("Bar");
		bar.AddComponent<UnityEngine.UI.Image>();
		RectTransform rect = bar.AddComponent<RectTransform>();
		rect.sizeDelta = new Vector2(40, 300);
		CornerMiniGame corner = Add<CornerMiniGame>();
		corner.ProgressBarImg = bar.GetComponent<UnityEngine.UI.Image>();
		corner.IntervallGet = 20;
		corner.Interval = 1;
		corner.HardTime = 2;
		corner.KoCounter = 2;
		corner.Player1 = player1;
		corner.KoCamera = Obj("KoCamera");
		// On its first frame the corner game switches itself off and empties the bar. It is
		// switched back on below.
		StandIn.Frame(0.1f);
		Assert.False(corner.gameObject.activeSelf);
		Assert.Equal(0, rect.sizeDelta.y);

		corner.gameObject.SetActive(true);
		// sizeZero sets the bar to 15, and three presses bring it to 60, so each press adds 15 to
		// the bar's height.
		corner.sizeZero();
		Assert.Equal(15, rect.sizeDelta.y);
		for (int i = 0; i < 3; i++) corner.ButtonPushEnergy();
		Assert.Equal(60, rect.sizeDelta.y);

		// During 1.1 s the bar drains, leaving CurrentSize at 3.4.
		Run(1.1f);
		Assert.Equal(3.4f, corner.CurrentSize, 3);
		// Sixteen more presses leave the game running. The seventeenth overfills the bar, which
		// closes the game, empties the bar and gives Player1 control again.
		for (int i = 0; i < 16; i++) corner.ButtonPushEnergy();
		Assert.True(corner.gameObject.activeSelf);
		corner.ButtonPushEnergy();
		Assert.False(corner.gameObject.activeSelf);
		Assert.Equal(0, rect.sizeDelta.y);
		Assert.True(input.enabled);
		Assert.False(input.CantAttackBool);
		Assert.False(player1.GetComponent<Animator>().GetBool("StayUpKO"));
	}

	[Fact]
	public void PowerUpHealsFivePercentOnceAndUsesOnePowerUp() {
		PlayerPrefs.SetInt("PowerUps", 3);
		HealthScript health = Add<HealthScript>();
		health.lifePercentage = 100;
		// One frame runs before life is set to 50, so the assertions start from that 50.
		StandIn.Frame(0.1f);
		health.life = 50;
		PowerUpScript powerUp = Add<PowerUpScript>();
		powerUp.Player1GO = health.gameObject;

		// One click heals 5 of the 100, spends one of three power-ups and hides the button.
		powerUp.PowerUpBtnClicked();
		Assert.Equal(55, health.life);
		Assert.Equal(2, PlayerPrefs.GetInt("PowerUps"));
		Assert.False(powerUp.gameObject.activeSelf);

		// From 98, the heal stops at 100 instead of reaching 103.
		health.life = 98;
		powerUp.PowerUpBtnClicked();
		Assert.Equal(100, health.life);
	}

	[Fact]
	public void ComboButtonsShowAndHideTogether() {
		ComboBarsScript combo = Add<ComboBarsScript>();
		combo.ComboBtn1 = Obj("Btn1", false);
		combo.ComboBtn2 = Obj("Btn2", false);
		combo.ComboBtn3 = Obj("Btn3", false);
		combo.ComboBarGO = Obj("Bar", false);

		combo.ShowComboBtns();
		Assert.True(combo.ComboBtn1.activeSelf && combo.ComboBtn2.activeSelf && combo.ComboBtn3.activeSelf && combo.ComboBarGO.activeSelf);
		combo.HideComboBtns();
		Assert.False(combo.ComboBtn1.activeSelf || combo.ComboBtn2.activeSelf || combo.ComboBtn3.activeSelf || combo.ComboBarGO.activeSelf);
	}

	[Fact]
	public void CoachAlternatesItsClipsAndAnimations() {
		GameObject go = Obj("Coach", false);
		AudioSource audio = go.AddComponent<AudioSource>();
		Animator animator = go.AddComponent<Animator>();
		CoachScript coach = go.AddComponent<CoachScript>();
		coach.Yes = new AudioClip { name = "Yes" };
		coach.ComeOnUCanDoIt = new AudioClip { name = "ComeOn" };
		coach.YouGotIT = new AudioClip { name = "YouGotIt" };
		go.SetActive(true);

		// Consecutive yells alternate clips, ComeOn first and then Yes. Waving plays YouGotIt.
		coach.StartYelling();
		Assert.Equal("ComeOn", audio.clip.name);
		coach.StartYelling();
		Assert.Equal("Yes", audio.clip.name);
		coach.StartWaving();
		Assert.Equal("YouGotIt", audio.clip.name);
		Assert.True(audio.isPlaying);

		// Every 28.5 s the coach's animation alternates, from arm shake to scream.
		Run(28.5f);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("CoachArmShake"));
		Run(28.5f);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("CoachScream"));
	}

	[Fact]
	public void FootstepsSoundForPlayer1Only() {
		PlayerSounds[] boxers = { Add<PlayerSounds>(), Add<PlayerSounds>() };
		// Only the first boxer is marked as Player1. Both get a step clip and call StepSounds, but
		// only that boxer's source should play.
		boxers[0].Player1Bool = true;
		foreach (PlayerSounds boxer in boxers) {
			boxer.gameObject.AddComponent<AudioSource>();
			boxer.FoodStepSound = new AudioClip { name = "Step" };
			boxer.StepSounds();
		}

		Assert.True(boxers[0].GetComponent<AudioSource>().isPlaying);
		Assert.False(boxers[1].GetComponent<AudioSource>().isPlaying);
	}
}
