/*
 * Covers the skill tree: a percentage skill button, stage gates that lock and unlock later
 * buttons, and placing points from a shared pool. NewButton gives every button a Button and an
 * Image, so tests read lock state from enabled and colour. PointsLeft finds the pool by the object
 * name "skillpointsGO", which SkillButton must keep.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SkillTests : SceneTest {

	static GameObject NewButton(string name) {
		GameObject button = Obj(name);
		button.AddComponent<Button>();
		button.AddComponent<Image>();
		return button;
	}

	[Fact]
	public void DamageSkillAddsTwoAndAHalfPercentAPressUpToFourThenResets() {
		DamagePercentage skill = NewButton("Damage").AddComponent<DamagePercentage>();
		skill.InfoBorder = Obj("InfoBorder", false);
		skill.HeadLineText = NewText();
		skill.InfoText = NewText();
		skill.HeadlineString = "Damage";
		skill.StageCounterTxt = NewText();
		// SkillTreeStage on the counter text is what produces the "n/4" strings asserted below.
		skill.StageCounterTxt.gameObject.AddComponent<SkillTreeStage>();

		var shown = new List<string>();
		// Each press should add 2.5 to SkillTreeDamage, so four presses reach 10. The button
		// should turn red and the info border should open with the headline.
		for (int i = 0; i < 4; i++) {
			skill.DamagePercentageSkill();
			shown.Add(skill.StageCounterTxt.text);
		}
		Assert.Equal(new[] { "1/4", "2/4", "3/4", "4/4" }, shown);
		Assert.Equal(10f, PlayerPrefs.GetFloat("SkillTreeDamage"));
		Assert.Equal(Color.red, skill.GetComponent<Image>().color);
		Assert.True(skill.InfoBorder.activeSelf);
		Assert.Equal("Damage", skill.HeadLineText.text);

		// A fifth press should reset the skill to 0, the counter to "0/4" and the button to white.
		skill.DamagePercentageSkill();
		Assert.Equal(0f, PlayerPrefs.GetFloat("SkillTreeDamage"));
		Assert.Equal("0/4", skill.StageCounterTxt.text);
		Assert.Equal(Color.white, skill.GetComponent<Image>().color);
	}

	[Fact]
	public void StageUnlocksAtItsMaximumAndLockingTakesTheSkillsBack() {
		// A stage at 2 of 4 points should lock its next buttons, show them grey and clear the 7.5
		// already saved under their skill key.
		PlayerPrefs.SetFloat("SkillTreeDamage", 7.5f);
		StageScript stage = Add<StageScript>();
		stage.StagePoinCount = 2;
		stage.MAXStagePoinCount = 4;
		stage.TotalStageText = NewText();
		stage.NextStageGOS = new[] { NewButton("Next1"), NewButton("Next2") };
		foreach (GameObject next in stage.NextStageGOS) next.AddComponent<SkillTreeBtn>().SkillKey = "SkillTreeDamage";
		StandIn.Frame(0.1f);
		Assert.Equal("2/4", stage.TotalStageText.text);
		Assert.False(stage.NextStageGOS[1].GetComponent<Button>().enabled);
		Assert.Equal(Color.gray, stage.NextStageGOS[1].GetComponent<Image>().color);
		Assert.Equal(0f, PlayerPrefs.GetFloat("SkillTreeDamage"));

		// Adding 2 points should reach 4/4 and unlock the next buttons. Taking one back should
		// lock them again and clear the saved 5 to 0.
		stage.UpdateStage(2);
		Assert.Equal("4/4", stage.TotalStageText.text);
		Assert.True(stage.NextStageGOS[0].GetComponent<Button>().enabled);
		Assert.Equal(Color.white, stage.NextStageGOS[0].GetComponent<Image>().color);

		PlayerPrefs.SetFloat("SkillTreeDamage", 5f);
		stage.UpdateStage(-1);
		Assert.False(stage.NextStageGOS[0].GetComponent<Button>().enabled);
		Assert.Equal(0f, PlayerPrefs.GetFloat("SkillTreeDamage"));
	}

	static StageScript Stage(string name, int pointsNeeded) {
		// The stage shows its count on the same object's Text and has no next buttons, so updating
		// it touches only that text.
		Text text = Obj(name).AddComponent<Text>();
		StageScript stage = text.gameObject.AddComponent<StageScript>();
		stage.StagePoinCount = pointsNeeded;
		stage.TotalStageText = text;
		stage.NextStageGOS = new GameObject[0];
		return stage;
	}

	/// <summary>A button of a stage that needs two more points; it stacks two, and the next stage needs four.</summary>
	static placedskillpoints SkillButton(int skillPoints) {
		PlayerPrefs.SetInt("SkillPoints", skillPoints);
		GameObject pool = Obj("skillpointsGO");
		pool.AddComponent<Text>();
		pool.AddComponent<skillpoints>();
		placedskillpoints button = NewButton("Skill").AddComponent<placedskillpoints>();
		button.ButtonTextCounter = NewText();
		button.BtnMaxStack = 2;
		button.StageCounter = button.StageCounterBefore = Stage("Stage1", 2).gameObject;
		button.NextStageCounter = Stage("Stage2", 4).gameObject;
		button.NextStageButton1 = NewButton("Next");
		button.CombinedWithButton = true;
		button.CombinedButton = NewButton("Combined");
		button.CombinedLineImage = Add<Image>();
		button.BorderImage = Obj("Border", false);
		StandIn.Frame(0.1f);
		return button;
	}

	/// <summary>
	/// Reads the pool's live count from the component, not from its text.
	/// </summary>
	static int PointsLeft => GameObject.Find("skillpointsGO").GetComponent<skillpoints>().Skillpoints;

	[Fact]
	public void PlacingSkillPointsSpendsThemAndUnlocksTheNextStageAtZero() {
		// The first point should take the pool from 3 to 2, show "1/2", and leave the stage one
		// point short with the next button still locked and grey.
		placedskillpoints button = SkillButton(3);
		Text pool = GameObject.Find("skillpointsGO").GetComponent<Text>();
		Assert.Equal("Skillpoints: 3", pool.text);

		button.ButtonCounterOnClick();
		Assert.Equal("Skillpoints: 2", pool.text);
		Assert.Equal("1/2", button.ButtonTextCounter.text);
		Assert.Equal("1", button.StageCounter.GetComponent<Text>().text);
		Assert.False(button.NextStageButton1.GetComponent<Button>().enabled);
		Assert.Equal(Color.gray, button.NextStageButton1.GetComponent<Image>().color);

		// The second point fills the stack. The stage text then becomes empty, the border shows,
		// and the next button, the combined button and the line image are all switched on.
		button.ButtonCounterOnClick();
		Assert.Equal(1, PointsLeft);
		Assert.Equal("2/2", button.ButtonTextCounter.text);
		Assert.Equal("", button.StageCounter.GetComponent<Text>().text);
		Assert.True(button.BorderImage.activeSelf);
		Assert.True(button.NextStageButton1.GetComponent<Button>().enabled);
		Assert.True(button.CombinedButton.GetComponent<Button>().enabled);
		Assert.True(button.CombinedLineImage.enabled);
	}

	[Fact]
	public void FullStackOverflowsAndAnEmptyPoolGivesEverythingBack() {
		placedskillpoints button = SkillButton(3);
		// A third click on the full two-point stack should return both points (pool back to 3),
		// restore the stage's need of 2 and lock everything again.
		for (int i = 0; i < 3; i++) button.ButtonCounterOnClick();
		Assert.Equal(3, PointsLeft);
		Assert.Equal(2, button.StageCounter.GetComponent<StageScript>().StagePoinCount);
		Assert.Equal("0/2", button.ButtonTextCounter.text);
		Assert.False(button.BorderImage.activeSelf);
		Assert.False(button.CombinedButton.GetComponent<Button>().enabled);
		Assert.False(button.NextStageButton1.GetComponent<Button>().enabled);

		StandIn.NewScene();
		// With only two points, the first two clicks empty the pool. The third click should hand
		// both points back and grey out the button.
		button = SkillButton(2);
		for (int i = 0; i < 3; i++) button.ButtonCounterOnClick();
		Assert.Equal(2, PointsLeft);
		Assert.Equal(2, button.StageCounter.GetComponent<StageScript>().StagePoinCount);
		Assert.Equal("0/2", button.ButtonTextCounter.text);
		Assert.Equal(Color.gray, button.GetComponent<Image>().color);
		Assert.Equal("2", button.StageCounter.GetComponent<Text>().text);
		Assert.False(button.NextStageButton1.GetComponent<Button>().enabled);
	}
}
