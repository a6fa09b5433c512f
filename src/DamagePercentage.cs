/*
 * Works one damage skill button. Each press opens the info panel with the set texts, saves 2.5
 * damage per press under the SkillTreeDamage pref, raises the stage counter and turns the button
 * red. The press after MaxSkillPoints clears all of this back to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamagePercentage : MonoBehaviour {

	public GameObject[] NextStage;

	public Text StageCounterTxt;
	public Text HeadLineText;
	public Text InfoText;
	public GameObject InfoBorder;
	public string HeadlineString;
	public string InfoString;

	public int FuryInt = 0;

	public int MaxSkillPoints = 4;
	public int GetPressed;

	void Start () {
		
	}

	public void DamagePercentageSkill()
	{

		InfoBorder.SetActive (true);
		HeadLineText.text = HeadlineString;
		InfoText.text = InfoString;
		GetPressed += 1;
		if (GetPressed > 0 && GetPressed <= MaxSkillPoints) {
			// With MaxSkillPoints at 4, the third press saves 7.5 and the fifth press falls
			// through to the reset below.
			PlayerPrefs.SetFloat ("SkillTreeDamage", (2.5f) * GetPressed);
			// The shown count is the presses placed, 1/4 to 4/4.
			StageCounterTxt.text = GetPressed.ToString ("") + "/4";
			StageCounterTxt.GetComponent<SkillTreeStage>().StageCount += 1;
			gameObject.GetComponent<Image> ().color = Color.red;
		}

		if (GetPressed > MaxSkillPoints) {
			GetPressed = 0;
			PlayerPrefs.SetFloat ("SkillTreeDamage", (0));
			gameObject.GetComponent<Image> ().color = Color.white;
			StageCounterTxt.GetComponent<SkillTreeStage>().StageCount = GetPressed;
			StageCounterTxt.text = StageCounterTxt.GetComponent<SkillTreeStage>().StageCount.ToString("") + "/4";
	
		}

	}
}
