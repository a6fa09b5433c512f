// The example: does Unity's part for one quick fight. The quick-fight menu's choice is seeded,
// the fight scene built and loaded, the fight button pressed, and frames run until the twelfth
// round ends and the decision on points brings up the win board.
using System;
using UnityEngine;

public static class Program {
	public static FightScene QuickFight() {
		StandIn.NewScene();
		PlayerPrefs.SetInt("LastScene", 1);
		PlayerPrefs.SetInt("YourFighter", 0);
		FightScene.Fighter("Miller", 60).StartCareerFight(true, false);
		FightScene.Fighter("Stone", 55).StartCareerFight(false, true);

		FightScene scene = FightScene.Build();
		scene.Activate();
		scene.Fight.StartFight();
		FightScene.RunUntil(() => scene.Board.TotalPointsText.text != "");
		return scene;
	}

	public static void Main() {
		WinBoard board = QuickFight().Board;
		Console.WriteLine(board.VictoryLooseText.text);
		Console.WriteLine("Victory points: " + board.VictoryPointsText.text);
		Console.WriteLine("Strike points:  " + board.StrikePointsText.text);
		Console.WriteLine("Block points:   " + board.BlockPointsText.text);
		Console.WriteLine("Health points:  " + board.HealthPercentageText.text);
		Console.WriteLine("Total shown:    " + board.TotalPointsText.text);
		Console.WriteLine("PlayerPoints:   " + PlayerPrefs.GetFloat("PlayerPoints"));
	}
}
