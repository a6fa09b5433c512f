/*
 * Counts points placed in one skill-tree stage and shows them as count/max. At Start and on each
 * change, the next stage's buttons unlock (enabled, white) once the count reaches the maximum.
 * Below it they lock (disabled, gray) and each gets ResetSkillTreeBtn2.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageScript : MonoBehaviour {

	public int StagePoinCount;
	public int MAXStagePoinCount;
	
	public Text TotalStageText;

	public GameObject NextGo;

	public GameObject[] NextStageGOS;

	/// <summary>
	/// BtnStage may be negative: at 5/5, UpdateStage(-1) shows 4/5 and locks and resets the next
	/// stage's buttons.
	/// </summary>
	public void UpdateStage(int BtnStage)
	{
		StagePoinCount += BtnStage;
		TotalStageText.text = StagePoinCount.ToString("") + "/" + MAXStagePoinCount.ToString("");
		if (StagePoinCount >= MAXStagePoinCount) 
		{
			for(int i = 0; i < NextStageGOS.Length; i++)
			{
				NextStageGOS[i].GetComponent<Button>().enabled = true;
				NextStageGOS[i].GetComponent<Image>().color = Color.white;
			}
		}else{
			for(int i = 0; i < NextStageGOS.Length; i++)
			{
				NextStageGOS[i].GetComponent<Button>().enabled = false;
				NextStageGOS[i].GetComponent<Image>().color = Color.gray;
				NextStageGOS[i].GetComponent<SkillTreeBtn>().ResetSkillTreeBtn2();
			}
		}
	}

	// Use this for initialization
	void Start () 
	{
		TotalStageText.text = StagePoinCount.ToString("") + "/" + MAXStagePoinCount.ToString("");

		if (StagePoinCount >= MAXStagePoinCount) 
		{
			for(int i = 0; i < NextStageGOS.Length; i++)
			{
				NextStageGOS[i].GetComponent<Button>().enabled = true;
				NextStageGOS[i].GetComponent<Image>().color = Color.white;
			}
		}else{
			for(int i = 0; i < NextStageGOS.Length; i++)
			{
				NextStageGOS[i].GetComponent<Button>().enabled = false;
				NextStageGOS[i].GetComponent<Image>().color = Color.gray;
				NextStageGOS[i].GetComponent<SkillTreeBtn>().ResetSkillTreeBtn2();
			}
		}
	}
}
