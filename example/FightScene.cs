// The host's part for the fight scene: what Unity would load from the scene file, built in code.
// Every object is built inactive with its inspector fields set, then Activate() switches them on,
// which runs the scripts' Awake (PlayerSelected dresses both boxers there).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build creates and wires every object with nothing awake, Activate then wakes them, and the host
/// drives frames through RunUntil; the public fields let the host read wired objects back.
/// </summary>
public class FightScene {
	/// <summary>
	/// Only objects added with active set to true, in the order added, so earlier entries wake
	/// first in Activate; GameLogic and the objects left for scripts to switch on are kept out.
	/// </summary>
	public readonly List<GameObject> Objects = new List<GameObject>();
	public GameObject GameLogic, Player1, Player2, Player1Mesh, Player2Mesh, MainCamera, WinCamera1, WinCamera2, ReplayCam;
	public GameObject BigBorder, KOImage, MiniGame, ComboBar, HidePlayerBorder, LoadingScreen;
	public GameObject[] Player1Hair, Player2Hair, Player1Beard, Player2Beard, ComboButtons, HudButtons;
	public Text RoundTimerText, RoundsText, Player1Name, Player2Name;
	public PlayerSelected Selected;
	public RoundTimer Timer;
	public StartFightScript Fight;
	public WinScript Win;
	public WinningByPoints Points;
	public WinBoard Board;

	/// <summary>
	/// Each object starts inactive, so AddComponent runs no Awake before Build has filled the
	/// inspector fields; the flag only decides whether Activate switches it on. Either way the
	/// GameObject constructor has already put it in the scene list.
	/// </summary>
	public GameObject Add(string name, bool active = true) {
		var go = new GameObject(name);
		go.SetActive(false);
		if (active) Objects.Add(go);
		return go;
	}

	public Text NewText(string name) => Add(name).AddComponent<Text>();

	GameObject NewBoxer(string name) {
		GameObject boxer = Add(name);
		boxer.AddComponent<Animator>();
		boxer.AddComponent<HealthScript>();
		// Input and AI start disabled: their Awake still runs on activation, but they get no Start
		// or Update until a script sets enabled.
		boxer.AddComponent<InputScript>().enabled = false;
		boxer.AddComponent<AI>().enabled = false;
		return boxer;
	}

	GameObject NewMesh(string name) {
		GameObject mesh = Add(name);
		// Two material slots instead of the renderer's single default, so scripts can reach
		// materials[0] and materials[1].
		mesh.AddComponent<SkinnedMeshRenderer>().materials = new[] { new Material(), new Material() };
		return mesh;
	}

	GameObject[] Styles(string name) {
		// Two styles per set, e.g. "Player1Hair0" and "Player1Hair1", each with a MeshRenderer.
		var styles = new[] { Add(name + "0"), Add(name + "1") };
		foreach (GameObject style in styles) style.AddComponent<MeshRenderer>();
		return styles;
	}

	static Texture[] Textures(int count) {
		var textures = new Texture[count];
		// A count of 4 gives Texture0 to Texture3; a count of 0 gives an empty array.
		for (int i = 0; i < count; i++) textures[i] = new Texture { name = "Texture" + i };
		return textures;
	}

	public static FightScene Build() {
		var s = new FightScene();
		// Left out of Objects, so the loop in Activate never touches it; every script added to it
		// below wakes only on its own SetActive.
		s.GameLogic = s.Add("GameLogic", false);
		s.Player1 = s.NewBoxer("Player1");
		s.Player2 = s.NewBoxer("Player2");
		s.Player1Mesh = s.NewMesh("Player1Mesh");
		s.Player2Mesh = s.NewMesh("Player2Mesh");
		s.Player1Hair = s.Styles("Player1Hair");
		s.Player2Hair = s.Styles("Player2Hair");
		s.Player1Beard = s.Styles("Player1Beard");
		s.Player2Beard = s.Styles("Player2Beard");
		s.MainCamera = s.Add("MainCamera");
		s.MainCamera.AddComponent<Camera>();
		// These stay inactive after Activate; components added to them wake only once a script
		// switches the object on.
		s.WinCamera1 = s.Add("WinCamera1", false);
		s.WinCamera2 = s.Add("WinCamera2", false);
		s.ReplayCam = s.Add("ReplayCam", false);
		s.BigBorder = s.Add("BigBorder");
		s.KOImage = s.Add("KOImage");
		s.MiniGame = s.Add("MiniGame");
		s.ComboBar = s.Add("ComboBar", false);
		s.HidePlayerBorder = s.Add("HidePlayerBorder");
		s.LoadingScreen = s.Add("LoadingScreen", false);
		s.ComboButtons = new[] { s.Add("ComboBtn1", false), s.Add("ComboBtn2", false), s.Add("ComboBtn3", false) };
		// Order matters: WinScript below takes indices 0 to 3 as its button objects, 4 and 5 as
		// the KO bar borders and 6 as the super punch border.
		s.HudButtons = new[] { s.Add("Buttons"), s.Add("Buttons1"), s.Add("Buttons2"), s.Add("Buttons3"), s.Add("KOBar1"), s.Add("KOBar2"), s.Add("SuperPunch") };
		s.RoundTimerText = s.NewText("RoundTimerText");
		s.RoundsText = s.NewText("RoundsText");
		s.Player1Name = s.NewText("Player1Name");
		s.Player2Name = s.NewText("Player2Name");
		GameObject boxingLogo = s.Add("BoxingLogo");
		boxingLogo.AddComponent<Animator>();
		GameObject womanPlane = s.Add("WomanPlane");
		womanPlane.AddComponent<MeshRenderer>();

		// Every game script goes on this one object, so the lookups they make with GetComponent,
		// such as StartScript finding StartFightScript or ReplayScript finding WinScript, all
		// resolve here.
		GameObject g = s.GameLogic;
		g.AddComponent<AudioSource>();
		Sounds sounds = g.AddComponent<Sounds>();
		sounds.BoxingBellSound = new AudioClip { name = "BoxingBell" };
		sounds.BoxLogoSound = new AudioClip { name = "BoxLogo" };
		sounds.RoundEndsTappingSound = new AudioClip { name = "RoundEndsTapping" };

		s.Selected = g.AddComponent<PlayerSelected>();
		s.Selected.NormalTextures = Textures(4);
		s.Selected.Player1Hair = s.Player1Hair;
		s.Selected.Player2Hair = s.Player2Hair;
		s.Selected.Player1Beard = s.Player1Beard;
		s.Selected.Player2Beard = s.Player2Beard;
		s.Selected.PLayer1Mesh = s.Player1Mesh;
		s.Selected.PLayer2Mesh = s.Player2Mesh;
		s.Selected.Player1 = s.Player1;
		s.Selected.Player2 = s.Player2;
		s.Selected.Player1Name = s.NewText("Player1Label");
		s.Selected.Player2Name = s.NewText("Player2Label");

		RoundPoints roundPoints = g.AddComponent<RoundPoints>();
		roundPoints.Player1Name = s.Player1Name;
		roundPoints.Player2Name = s.Player2Name;

		s.Timer = g.AddComponent<RoundTimer>();
		// Added disabled: the timer gets no Start or Update frames until a script sets enabled.
		s.Timer.enabled = false;
		s.Timer.RoundTimerText = s.RoundTimerText;
		s.Timer.RoundsText = s.RoundsText;
		s.Timer.GameLogicGO = g;
		s.Timer.TimeInt = 3;
		s.Timer.WomanPlaneGO = womanPlane;
		s.Timer.RoundTextrue = Textures(11);
		s.Timer.SoundsGO = g;

		s.Fight = g.AddComponent<StartFightScript>();
		s.Fight.Player1 = s.Player1;
		s.Fight.Player2 = s.Player2;
		s.Fight.SoundsGO = g;
		s.Fight.BoxingLogo = boxingLogo;

		StartScript startScript = g.AddComponent<StartScript>();
		startScript.Player1 = s.Player1;
		startScript.Player2 = s.Player2;
		g.AddComponent<PlayerMovement>().enabled = false;
		g.AddComponent<TouchScript>().enabled = false;

		ComboBarsScript combo = g.AddComponent<ComboBarsScript>();
		combo.ComboBtn1 = s.ComboButtons[0];
		combo.ComboBtn2 = s.ComboButtons[1];
		combo.ComboBtn3 = s.ComboButtons[2];
		combo.ComboBarGO = s.ComboBar;

		s.Win = g.AddComponent<WinScript>();
		s.Win.HidePlayerBorder = s.HidePlayerBorder;
		s.Win.Player1 = s.Player1;
		s.Win.Player2 = s.Player2;
		s.Win.OldCarema = s.MainCamera;
		s.Win.WinCamera1 = s.WinCamera1;
		s.Win.WinCamera2 = s.WinCamera2;
		s.Win.SoundGO = g;
		s.Win.BigBorderGO = s.BigBorder;
		s.Win.ButtonsGO = s.HudButtons[0];
		s.Win.ButtonsGO1 = s.HudButtons[1];
		s.Win.ButtonsGO2 = s.HudButtons[2];
		s.Win.ButtonsGO3 = s.HudButtons[3];
		s.Win.KOBarBorder1 = s.HudButtons[4];
		s.Win.KOBarBorder2 = s.HudButtons[5];
		s.Win.SuperPunchBorder = s.HudButtons[6];

		s.Points = g.AddComponent<WinningByPoints>();
		s.Points.Player1 = s.Player1;
		s.Points.Player2 = s.Player2;
		s.Points.MainCamera = s.MainCamera;
		s.Points.BoxingLogo = boxingLogo;
		s.Points.SoundsGO = g;
		s.Points.KOImage = s.KOImage;
		s.Points.MiniGameGO = s.MiniGame;
		s.Points.BigBorderGO = s.BigBorder;
		s.Points.ComboBarGO = s.ComboBar;
		s.Points.GameLogicGO = g;

		g.AddComponent<ReplayScript>().ReplayCamGO = s.ReplayCam;
		g.AddComponent<GameSceneADS>();

		// WinBoard is wired now, but since WinCamera2 is inactive its Awake waits until a script
		// switches the camera on.
		s.WinCamera1.AddComponent<Camera>();
		s.WinCamera2.AddComponent<Camera>();
		s.WinCamera2.AddComponent<AudioSource>();
		s.Board = s.WinCamera2.AddComponent<WinBoard>();
		s.Board.Player1 = s.Player1;
		s.Board.Player2 = s.Player2;
		s.Board.GameLogicGO = g;
		s.Board.CashSound = new AudioClip { name = "Cash" };
		s.Board.VictoryLooseText = s.NewText("VictoryLooseText");
		s.Board.VictoryPointsText = s.NewText("VictoryPointsText");
		s.Board.StrikePointsText = s.NewText("StrikePointsText");
		s.Board.BlockPointsText = s.NewText("BlockPointsText");
		s.Board.HealthPercentageText = s.NewText("HealthPercentageText");
		s.Board.TotalPointsText = s.NewText("TotalPointsText");
		s.Board.LoadLevelGO = s.Add("LoadLevelBtn");
		s.Board.SkipGameBtnGO = s.Add("SkipGameBtn");
		foreach (GameObject button in new[] { s.Board.LoadLevelGO, s.Board.SkipGameBtnGO }) {
			LoadLevel loader = button.AddComponent<LoadLevel>();
			loader.LoadingScreen = s.LoadingScreen;
			loader.LoadingCircle = s.LoadingScreen;
		}
		return s;
	}

	/// <summary>
	/// Switches on what the scene starts with, as Unity does when the scene loads. GameLogic goes
	/// last: its Awake hides the hair and beard styles that a boxer doesn't wear.
	/// </summary>
	public void Activate() {
		// Objects go in the order Build added them. A second call changes nothing: SetActive
		// returns at once on an unchanged state, and no component wakes twice.
		foreach (GameObject go in Objects) go.SetActive(true);
		GameLogic.SetActive(true);
	}

	/// <summary>A fighter profile as the menus hold one.</summary>
	public static CareerFighter Fighter(string surname, float stats) {
		// The profile lives on a new, active GameObject in the scene list. Age, CountryName, Beard
		// and BeardColor keep their defaults, so StartCareerFight saves null strings and a zero
		// beard for them.
		CareerFighter fighter = new GameObject(surname).AddComponent<CareerFighter>();
		fighter.Name = "Boxer";
		fighter.Surname = surname;
		fighter.Cloth = "Cloth1";
		fighter.Skin = "Skin0";
		fighter.Hair = 1;
		fighter.HairColor = "brown";
		fighter.Fat = 20;
		fighter.Muscle = 60;
		fighter.Slim = 10;
		fighter.Definition = 2;
		fighter.Height = 1.02f;
		// One value for all five stats: Fighter("Stone", 55) saves 55 as health, power, defense,
		// stamina and speed.
		fighter.Health = fighter.Power = fighter.Defense = fighter.Stamina = fighter.Speed = stats;
		return fighter;
	}

	/// <summary>Frames of the given length until the condition holds, at most a game hour.</summary>
	public static void RunUntil(Func<bool> done, float deltaTime = 0.1f) {
		// The condition is checked before each frame, so one already true runs no frame. The hour
		// counts unscaled frames: at the default 0.1, frames 0 to 36000 run and the check at frame
		// 36001 (3600.1) throws. A deltaTime of 0 never reaches the limit.
		for (int frame = 0; !done(); frame++) {
			if (frame * deltaTime > 3600) throw new TimeoutException("the scene never got there");
			StandIn.Frame(deltaTime);
		}
	}
}
