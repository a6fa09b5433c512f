/*
 * Builds small scenes from menu components and checks their behaviour through PlayerPrefs, text
 * fields, active flags and renderer properties. The areas covered are the quick-fight roster, the
 * stand-up challenge screen, the character dresser, the body sliders, the attribute buttons and
 * several small UI switches. The Mesh, Styles and Dresser helpers build a CreatePrefabPlayer with
 * two meshes and two hair and beard styles per player, and many asserts index into these by
 * position. Most components sit on objects created inactive, so their fields and saved prefs are
 * in place before their start-up code runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// Two materials are needed because the asserts read slot 0 for the cloth texture and slot 1
	/// for the normal map, skin and tattoo.
	/// </summary>
	static GameObject Mesh() {
		GameObject mesh = Obj("Mesh");
		mesh.AddComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material() };
		return mesh;
	}

	/// <summary>
	/// Two styles let the tests check that index 1 is shown or coloured while index 0 is hidden.
	/// The MeshRenderer is what HairColor looks up.
	/// </summary>
	static GameObject[] Styles() {
		GameObject[] styles = { Obj("Style0"), Obj("Style1") };
		foreach (GameObject style in styles) style.AddComponent<MeshRenderer>();
		return styles;
	}

	/// <summary>
	/// Only slot 3 of the four normal textures is named, as "FatNormal", so an assert can tell when
	/// the dresser picks that slot for a high fat value. The other slots stay null.
	/// </summary>
	static CreatePrefabPlayer Dresser(GameObject host) {
		CreatePrefabPlayer dresser = host.AddComponent<CreatePrefabPlayer>();
		dresser.NormalTextures = new Texture[4];
		dresser.NormalTextures[3] = new Texture { name = "FatNormal" };
		dresser.PLayer1Mesh = Mesh();
		dresser.PLayer2Mesh = Mesh();
		dresser.Player1Hair = Styles();
		dresser.Player2Hair = Styles();
		dresser.Player1Beard = Styles();
		dresser.Player2Beard = Styles();
		return dresser;
	}

	/// <summary>
	/// The tests use shape 5 for fat, shape 6 for muscle and shape 7 for slim. For example, BodyFat
	/// 40 shows up as a weight of 40 on shape 5.
	/// </summary>
	static float Weight(GameObject mesh, int shape) => mesh.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(shape);

	SelectionALLPlayers roster;
	CareerSelection names;
	CreatePrefabPlayer dresser;

	/// <summary>
	/// The menu stays inactive while all three components, the roster and the prefs are wired. It
	/// is switched on last, and one frame runs so the asserts see the result of start-up.
	/// </summary>
	void QuickFightMenu() {
		GameObject menu = Obj("QuickFightMenu", false);
		dresser = Dresser(menu);
		names = menu.AddComponent<CareerSelection>();
		names.Player1NameText = NewText();
		names.Player2NameText = NewText();
		roster = menu.AddComponent<SelectionALLPlayers>();
		// The roster holds 86 fighters named F0 to F85, so index 85 is the last entry and is where
		// wrap-around happens.
		roster.ALLPlayers = Enumerable.Range(0, 86).Select(i => FightScene.Fighter("F" + i, 50).gameObject).ToArray();
		roster.LegendaryGOPlayer1 = Obj("Legendary1");
		roster.LegendaryGOPlayer2 = Obj("Legendary2");
		PlayerPrefs.SetString("PlayerSurName", "Rocky");
		PlayerPrefs.SetFloat("BodyFat", 40);
		menu.SetActive(true);
		StandIn.Frame(0.1f);
	}

	[Fact]
	public void QuickFightRosterShowsBothSidesAndYourOwnFighter() {
		QuickFightMenu();
		Assert.Equal("F1", names.Player2NameText.text);
		Assert.Equal("F1", PlayerPrefs.GetString("EnemySurname"));
		Assert.Equal(85, roster.Player1SwapInt);
		Assert.Equal("F85", names.Player1NameText.text);
		Assert.Equal(20, Weight(dresser.PLayer1Mesh, 5));

		// One step right from 85 should land on your own fighter, which shows PlayerSurName and
		// takes its fat weight (40) from BodyFat.
		roster.SwapRightPlayer1();
		Assert.Equal("Rocky", names.Player1NameText.text);
		Assert.Equal(40, Weight(dresser.PLayer1Mesh, 5));
		roster.StatQuickFight();
		Assert.Equal(1, PlayerPrefs.GetInt("LastScene"));
		Assert.Equal(1, PlayerPrefs.GetInt("YourFighter"));

		// A second step right should wrap to F0, and starting from there should save YourFighter
		// 0.
		roster.SwapRightPlayer1();
		roster.StatQuickFight();
		Assert.Equal("F0", names.Player1NameText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("YourFighter"));
	}

	[Fact]
	public void RosterWrapsAroundAndMarksLegendaryFighters() {
		QuickFightMenu();
		Assert.True(roster.LegendaryGOPlayer1.activeSelf);
		Assert.False(roster.LegendaryGOPlayer2.activeSelf);

		// Two steps left from 1 go 1 → 0 → 85, so stepping left also wraps.
		roster.SwapLeftPlayer2();
		roster.SwapLeftPlayer2();
		Assert.Equal(85, roster.Player2SwapInt);
		Assert.True(roster.LegendaryGOPlayer2.activeSelf);
		roster.SwapRightPlayer2();
		Assert.Equal(0, roster.Player2SwapInt);
		Assert.False(roster.LegendaryGOPlayer2.activeSelf);

		roster.SwapRightPlayer1();
		Assert.False(roster.LegendaryGOPlayer1.activeSelf);
		// With all five Player stats at 101, stepping left and back right re-evaluates your own
		// slot. The asserts expect it at index 86 with the legendary marker on, and the next step
		// wraps to 0.
		SetStats("Player", 101);
		roster.SwapLeftPlayer1();
		roster.SwapRightPlayer1();
		Assert.Equal(86, roster.Player1SwapInt);
		Assert.True(roster.LegendaryGOPlayer1.activeSelf);
		roster.SwapRightPlayer1();
		Assert.Equal(0, roster.Player1SwapInt);
	}

	/// <summary>
	/// Builds a challenge screen with three "Boxer" fighters in the store and tiers of 3, 4, 4 and
	/// 3 fighters. The screen is activated only after every field is set.
	/// </summary>
	StandUpChallange ChallangeScreen() {
		Obj("Camera").AddComponent<Camera>();
		StorePlayers store = Add<StorePlayers>();
		Fill(store.AvaibleCharacters, "Boxer", 3);
		GameObject screen = Obj("Challange", false);
		StandUpChallange c = screen.AddComponent<StandUpChallange>();
		c.HardCoreBool = true;
		c.StorePlayersGO = store.gameObject;
		c.LoadingScreen = Obj("Loading", false);
		c.LoadingCircle = Obj("Circle", false);
		c.Player1HealthTxt = NewText();
		c.Player1PowerTxt = NewText();
		c.Player1DefenseTxt = NewText();
		c.Player1StaminaTxt = NewText();
		c.Player1SpeedTxt = NewText();
		c.Player1TotalStrengthText = NewText();
		c.Player1CountryTxt = NewText();
		c.Player1NameTxt = NewText();
		c.Player1AgeTxt = NewText();
		c.CreatePlayerGO = Dresser(Obj("Creator")).gameObject;
		// Ten opponent texts are created; the test expects each one to be filled with a different
		// drawn fighter.
		for (int i = 0; i < 10; i++) c.YOUFIGHTVS.Add(NewText());
		Fill(c.EasyFighters, "Easy", 3);
		Fill(c.MediumFighters, "Medium", 4);
		Fill(c.HardFighters, "Hard", 4);
		Fill(c.LegendaryFighters, "Legend", 3);
		screen.SetActive(true);
		StandIn.Frame(0.1f);
		return c;
	}

	static void Fill(List<GameObject> fighters, string prefix, int count) {
		for (int i = 0; i < count; i++) fighters.Add(FightScene.Fighter(prefix + i, 80).gameObject);
	}

	[Fact]
	public void ChallengeScreenDrawsTenOpponentsAndShowsTheFirstBoxer() {
		StandUpChallange c = ChallangeScreen();
		List<string> drawn = c.YOUFIGHTVS.ConvertAll(text => text.text);

		Assert.Equal(1, PlayerPrefs.GetInt("HardCore"));
		Assert.Equal(10, drawn.Distinct().Count());
		Assert.Equal("Easy" + PlayerPrefs.GetInt("StandUpChallangeStage1"), drawn[0]);
		Assert.StartsWith("Legend", drawn[9]);
		// The tiers hold 14 fighters and ten are drawn, so each tier should keep exactly one
		// fighter, and that fighter must not be among those drawn.
		foreach (List<GameObject> left in new[] { c.EasyFighters, c.MediumFighters, c.HardFighters, c.LegendaryFighters }) {
			Assert.DoesNotContain(Assert.Single(left).name, drawn);
		}
		Assert.Equal("Boxer Boxer1", c.Player1NameTxt.text);
		Assert.Equal("400", c.Player1TotalStrengthText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("StandUpPlayer"));

		// The last fighter of a tier can be drawn too.
		bool lastDrawn = false;
		// Builds up to 30 fresh screens and stops at the first one whose draw includes Easy2, the
		// last entry of its tier.
		for (int i = 0; i < 30 && !lastDrawn; i++) {
			StandIn.NewScene();
			lastDrawn = ChallangeScreen().YOUFIGHTVS.Exists(text => text.text == "Easy2");
		}
		Assert.True(lastDrawn);
	}

	[Fact]
	public void ChallengeSwipesOntoYourOwnBoxerBoostsRosterBoxersAndLoadsTheFight() {
		StandUpChallange c = ChallangeScreen();
		// The boost is set after the screen is built, so it only counts once the swipe reaches
		// Boxer2. The asserts then expect health 100 and a total of 500.
		PlayerPrefs.SetInt("Boxer2PermanentBoost", 25);
		c.SwipeRight();
		Assert.Equal("100", c.Player1HealthTxt.text);
		Assert.Equal("500", c.Player1TotalStrengthText.text);

		PlayerPrefs.SetString("PlayerName", "Joe");
		PlayerPrefs.SetString("PlayerSurName", "Rocky");
		// After Boxer2, the next swipe right reaches your own boxer at StandUpPlayer 1000, named
		// from PlayerName and PlayerSurName. One more swipe wraps to 0, and swiping left goes back
		// to 1000.
		c.SwipeRight();
		Assert.Equal(1000, PlayerPrefs.GetInt("StandUpPlayer"));
		Assert.Equal("Joe Rocky", c.Player1NameTxt.text);
		c.SwipeRight();
		Assert.Equal(0, PlayerPrefs.GetInt("StandUpPlayer"));
		c.SwipeLeft();
		Assert.Equal(1000, PlayerPrefs.GetInt("StandUpPlayer"));

		// Loading a level should save LastScene 50, show the loading screen and make "Fight" the
		// active scene.
		c.LoadLevelFunc("Fight");
		Assert.Equal(50, PlayerPrefs.GetInt("LastScene"));
		Assert.True(c.LoadingScreen.activeSelf);
		Assert.Equal("Fight", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void YourOwnFighterIsDressedFromTheSavedLook() {
		// These prefs describe the saved look that the dresser applies to Player 1 at start-up.
		PlayerPrefs.SetFloat("BodyFat", 30);
		PlayerPrefs.SetFloat("BodyMuscle", 70);
		PlayerPrefs.SetInt("HairStyle", 1);
		PlayerPrefs.SetInt("HairColor", 9);
		PlayerPrefs.SetInt("BeardStyle", 1);
		PlayerPrefs.SetInt("BeardColor", 5);
		CreatePrefabPlayer d = Dresser(Obj("Creator"));
		// The flag is set before the frame runs, so start-up dresses Player 1 from the saved look.
		d.YourPlayerOnStart = true;
		StandIn.Frame(0.1f);

		// Expects the default cloth to be saved as Cloth1, a fat value of 30 to select
		// BodyNormal1, style 1 to be shown instead of style 0, and the colour indices to match
		// fixed colours.
		Assert.Equal("Cloth1", PlayerPrefs.GetString("Cloth"));
		Assert.Equal("Cloth1", TextureName(d.PLayer1Mesh, 0, "_MainTex"));
		Assert.Equal("Tattoo0", TextureName(d.PLayer1Mesh, 1, "_Overlay2"));
		Assert.Equal("BodyNormal1", TextureName(d.PLayer1Mesh, 1, "_NormalMap"));
		Assert.Equal("Skin0", TextureName(d.PLayer1Mesh, 1, "_DiffuseBase"));
		Assert.False(d.Player1Hair[0].activeSelf);
		Assert.Equal(Color.blue, HairColor(d.Player1Hair[1]));
		Assert.Equal(new Color(199 / 255f, 0, 0, 1), HairColor(d.Player1Beard[1]));
		Assert.Equal(70, Weight(d.PLayer1Mesh, 6));
	}

	[Fact]
	public void DressingPicksNormalsAndColoursAndTrainingLeavesHairAndBody() {
		// With the player flag, CreatePlayerFunc reads the Player1* prefs. A fat value of 60
		// should pick the "FatNormal" slot, and hair style 1 stays hidden because Player1Hair is
		// unset.
		CreatePrefabPlayer d = Dresser(Obj("Creator"));
		PlayerPrefs.SetFloat("Player1Fat", 60);
		PlayerPrefs.SetInt("Player1Beard", 1);
		PlayerPrefs.SetString("Player1HairColor", "blondlight");
		PlayerPrefs.SetString("Player1BeardColor", "pink");
		d.CreatePlayerFunc(101, true, "");
		Assert.Equal("FatNormal", TextureName(d.PLayer1Mesh, 1, "_NormalMap"));
		Assert.False(d.Player1Hair[1].activeSelf);
		Assert.Equal(new Color(1, 233 / 255f, 169 / 255f, 1), HairColor(d.Player1Beard[1]));

		// With the flag false, the Enemy* prefs dress PLayer2Mesh instead. Here the hair colour is
		// given as a number in a string.
		PlayerPrefs.SetFloat("EnemyFat", 10);
		PlayerPrefs.SetInt("EnemyHair", 1);
		PlayerPrefs.SetString("EnemyHairColor", "7");
		d.CreatePlayerFunc(100, false, "");
		Assert.Equal("BodyNormal1", TextureName(d.PLayer2Mesh, 1, "_NormalMap"));
		Assert.Equal(new Color(182 / 255f, 182 / 255f, 182 / 255f, 1), HairColor(d.Player2Hair[1]));

		// In training mode, HairStyle 1 and BodyFat 45 are expected to have no effect: hair and
		// beard stay hidden and the fat weight stays at 60.
		d.TrainingBool = true;
		PlayerPrefs.SetInt("HairStyle", 1);
		PlayerPrefs.SetFloat("BodyFat", 45);
		d.CreatePlayerFunc(99, true, "");
		Assert.False(d.Player1Hair[1].activeSelf);
		Assert.False(d.Player1Beard[1].activeSelf);
		Assert.Equal(60, Weight(d.PLayer1Mesh, 5));
	}

	[Fact]
	public void BodySlidersSaveAndShowTheShapeAndPickTheNormalMap() {
		// The saved slim value should appear on shape 7 once start-up has run.
		PlayerPrefs.SetFloat("BodySlim", 40);
		PlayerPrefs.SetInt("Normals", 2);
		CustomBodyMorph morph = Add<CustomBodyMorph>();
		morph.PlayerMesh = Mesh();
		StandIn.Frame(0.1f);
		Assert.Equal(40, Weight(morph.PlayerMesh, 7));

		// A slider value of 0.75 is scaled to 75 before it is saved and applied. The normal map
		// then moves to BodyNormal4, and moves to BodyNormal2 at 0.25.
		morph.FatSlider(0.75f);
		Assert.Equal(75, PlayerPrefs.GetFloat("BodyFat"));
		Assert.Equal(75, Weight(morph.PlayerMesh, 5));
		Assert.Equal("BodyNormal4", TextureName(morph.PlayerMesh, 1, "_NormalMap"));
		morph.FatSlider(0.25f);
		Assert.Equal("BodyNormal2", TextureName(morph.PlayerMesh, 1, "_NormalMap"));

		// After both sliders are moved to 0.5, shape 7 should read 50, so the slim slider drives
		// shape 7.
		morph.MuscleSlider(0.5f);
		morph.SlimSlider(0.5f);
		Assert.Equal(50, PlayerPrefs.GetFloat("BodyMuscle"));
		Assert.Equal(50, Weight(morph.PlayerMesh, 7));
	}

	[Fact]
	public void AttributeButtonsRaiseAndLowerYourStatsWithAClick() {
		SendButtonState buttons = Add<SendButtonState>();
		AudioSource audio = buttons.gameObject.AddComponent<AudioSource>();
		buttons.ButtonClickSound = new AudioClip { name = "Click" };
		buttons.AttributesGO = Obj("Attributes");
		buttons.AttributesGO.AddComponent<AttributesScript>();
		SetStats("Player", 50);

		// Both arrays list the stats in the same order, so each plus button lines up with its
		// minus button.
		Action[] plus = { buttons.SendHealthPressed, buttons.SendStaminaPressed, buttons.SendPowerPressed, buttons.SendSpeedPressed, buttons.SendDefensePressed };
		Action[] minus = { buttons.SendHealthDisabled, buttons.SendStaminaDisabled, buttons.SendPowerDisabled, buttons.SendSpeedDisabled, buttons.SendDefenseDisabled };
		// Two presses up and one press down take each stat from 50 to 51. The asserts also expect
		// the click clip to be loaded and playing.
		foreach (Action press in plus) { press(); press(); }
		foreach (Action press in minus) press();

		foreach (string stat in new[] { "Health", "Stamina", "Power", "Speed", "Defense" }) Assert.Equal(51, PlayerPrefs.GetFloat("Player" + stat));
		Assert.Equal("Click", audio.clip.name);
		Assert.True(audio.isPlaying);
	}

	[Fact]
	public void ShadowSettingKeepsShadowOrPlainObjects() {
		ShadowObjectsOn plain = Add<ShadowObjectsOn>(), shadow = Add<ShadowObjectsOn>();
		shadow.ShadowGOBool = true;
		StandIn.Frame(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Shadows"));
		Assert.False(plain.gameObject.activeSelf);
		Assert.True(shadow.gameObject.activeSelf);

		StandIn.NewScene();
		PlayerPrefs.SetInt("Shadows", 2);
		plain = Add<ShadowObjectsOn>();
		shadow = Add<ShadowObjectsOn>();
		shadow.ShadowGOBool = true;
		StandIn.Frame(0.1f);
		Assert.True(plain.gameObject.activeSelf);
		Assert.False(shadow.gameObject.activeSelf);
	}

	[Fact]
	public void BlackScreenAndShowHideListsSwitchTheirObjects() {
		ShowBlackScreen black = Add<ShowBlackScreen>();
		black.BlackscrrenGO = Add<Image>();
		black.BlackscrrenGO.enabled = false;
		black.PannelGO = Obj("Panel", false);
		black.ShowBlackScrren();
		Assert.True(black.BlackscrrenGO.enabled);
		Assert.True(black.PannelGO.activeSelf);

		ShowGameObject show = Add<ShowGameObject>();
		GameObject both = Obj("Both"), hidden = Obj("Hidden");
		show.ShowGameObjectGO = new[] { Obj("Shown", false), both };
		show.HideGameObjectsGO = new[] { hidden, both };
		show.Show();
		Assert.True(show.ShowGameObjectGO[0].activeSelf);
		Assert.False(hidden.activeSelf);
		Assert.True(both.activeSelf);
	}

	[Fact]
	public void CameraGrowsToKeepTheReferenceWidthInView() {
		// The expected 6.667 equals 5 times the ratio of the 1920:1080 aspect to the 1024:768
		// aspect (1.778 / 1.333). The object is created inactive so SetUpX and SetUpY are set
		// before start-up.
		Screen.SetResolution(1024, 768, true);
		Camera camera = Add<Camera>();
		reziseSceene resize = Add<reziseSceene>(false);
		resize.SetUpX = 1920;
		resize.SetUpY = 1080;
		resize.gameObject.SetActive(true);

		Assert.Equal(6.667f, camera.orthographicSize, 3);
	}

	[Fact]
	public void SelectionBoxerThrowsItsIdlePunchEachInterval() {
		SelectionAnimation idle = Add<SelectionAnimation>();
		Animator animator = idle.gameObject.AddComponent<Animator>();
		// With an interval of 2, no LeftPunch is expected at 1.5 s, but one is expected by 2.1 s.
		idle.Interval = 2;
		Run(1.5f);
		Assert.False(animator.GetCurrentAnimatorStateInfo(0).IsName("LeftPunch"));
		Run(0.6f);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("LeftPunch"));
	}

	[Fact]
	public void GymButtonIsLockedUnder250Points() {
		// At 249.9 points the button should be disabled and its image grey. At exactly 250 points
		// it should be enabled; that object has no Image component.
		PlayerPrefs.SetFloat("PlayerPoints", 249.9f);
		GameObject locked = Obj("Gym");
		locked.AddComponent<Button>();
		locked.AddComponent<Image>();
		locked.AddComponent<UnlockGym>();
		StandIn.Frame(0.1f);
		Assert.False(locked.GetComponent<Button>().enabled);
		Assert.Equal(Color.gray, locked.GetComponent<Image>().color);

		StandIn.NewScene();
		PlayerPrefs.SetFloat("PlayerPoints", 250);
		GameObject open = Obj("Gym");
		open.AddComponent<Button>();
		open.AddComponent<UnlockGym>();
		StandIn.Frame(0.1f);
		Assert.True(open.GetComponent<Button>().enabled);
	}

	[Fact]
	public void PointsShowAsWholeCoins() {
		// 12.9 points should be shown as "12", dropping the fraction. Calling calcCurrentPoints
		// should refresh the text after the pref changes.
		PlayerPrefs.SetFloat("PlayerPoints", 12.9f);
		Text coins = NewText();
		CoinsErnedScript script = coins.gameObject.AddComponent<CoinsErnedScript>();
		StandIn.Frame(0.1f);
		Assert.Equal("12", coins.text);

		PlayerPrefs.SetFloat("PlayerPoints", 300);
		script.calcCurrentPoints();
		Assert.Equal("300", coins.text);
	}

	[Fact]
	public void ResetAllWipesProgressAndSeedsGold() {
		PlayerPrefs.SetInt("CareerStage", 12);
		PlayerPrefs.SetFloat("PlayerPoints", 900);
		// ResetAll should zero the career stage and the points and set Gold to 20000.
		Add<resetall>().ResetAll();

		Assert.Equal(0, PlayerPrefs.GetInt("CareerStage"));
		Assert.Equal(0, PlayerPrefs.GetFloat("PlayerPoints"));
		Assert.Equal(20000, PlayerPrefs.GetInt("Gold"));
	}
}
