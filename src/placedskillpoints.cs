/*
 * Handles one skill-tree button that holds up to BtnMaxStack points. Each click spends one point
 * from the shared skillpoints object and lowers this stage's StageScript count, whose text then
 * shows what remains. Once that count is 0 or below, up to four next-stage buttons unlock and
 * linked buttons with a combined line are shown; above 0 they lock again. Where the gating check
 * allows, clicking a full button, or any button when no skill points are left, refunds its points
 * to both counters and empties it. OnStartActivateOrNot unlocks this button and its linked ones
 * when the previous stage's count is 0 or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class placedskillpoints : MonoBehaviour {

	public int Stage;
	public Text ButtonTextCounter;
	public int BtnMaxStack;
	public int ButtonCount = 0;

	public GameObject GesSkillPoints;
	public GameObject StageCounter;
	public GameObject NextStageCounter;
	public GameObject StageCounterBefore;

	public GameObject NextStageButton1;
	public GameObject NextStageButton2;
	public GameObject NextStageButton3;
	public GameObject NextStageButton4;

	public bool CombinedWithButton;
	public GameObject CombinedButton;
	public Image CombinedLineImage;

	public GameObject SendRefreshOther1;
	public GameObject SendRefreshOther2;
	public GameObject SendRefreshOther3;

	public GameObject BorderImage;

	void Start () {
		// Finds the shared skill-point object by the name skillpointsGO; clicks read and change
		// its Skillpoints value and its label.
		GesSkillPoints = GameObject.Find ("skillpointsGO");
	}


	void CombinedShow()
	{
		// The combined button opens only once this stage's remaining count is 0 or below.
		if (CombinedWithButton && StageCounter.GetComponent<StageScript>().StagePoinCount <= 0) 
		{
			CombinedLineImage.enabled = true;
			CombinedButton.GetComponent<Button>().enabled = true;
			CombinedButton.GetComponent<Image>().color = Color.white;
		}
	}

	void CombinedHide()
	{
		if (CombinedWithButton) 
		{
			CombinedLineImage.enabled = false;
			CombinedButton.GetComponent<Button>().enabled = false;
			CombinedButton.GetComponent<Image>().color = Color.gray;
		}
	}

	void SendRefreshButtonsHide()
	{
		// Each of the up to three linked buttons is optional, and unset slots are skipped by
		// Unity's null check.
		if ( SendRefreshOther1) { 
			SendRefreshOther1.GetComponent<placedskillpoints>().RefreshButtonsHide();
		}
		if (SendRefreshOther2) { 
			SendRefreshOther2.GetComponent<placedskillpoints>().RefreshButtonsHide();
		}
		if (SendRefreshOther3) { 
			SendRefreshOther3.GetComponent<placedskillpoints>().RefreshButtonsHide();
		}
		Debug.Log ("SendRefreshButtonsHide");
	}

	/// <summary>
	/// Called on this button from a linked button's SendRefreshButtonsHide; it grays this button
	/// only when it has a combined line.
	/// </summary>
	void RefreshButtonsHide()
	{
		if (CombinedWithButton) { 
			CombinedHide();
			gameObject.GetComponent<Image> ().color = Color.gray;
		}
	}
	
	void RefreshButtonsShow()
	{
		if (CombinedWithButton) { 
			CombinedShow();
			gameObject.GetComponent<Image> ().color = Color.green;
		}
	}

		void SendRefreshButtonsShow()
		{
			if ( SendRefreshOther1) { 
				SendRefreshOther1.GetComponent<placedskillpoints>().RefreshButtonsShow();
			}
			if (SendRefreshOther2) { 
				SendRefreshOther2.GetComponent<placedskillpoints>().RefreshButtonsShow();
			}
			if (SendRefreshOther3) { 
				SendRefreshOther3.GetComponent<placedskillpoints>().RefreshButtonsShow();
			}
			Debug.Log ("SendRefreshButtonsHide");
		}

		public void ActivateOrDiactivateLine()
		{

	
				// StageCounter counts down as points are placed, so 0 or below means the stage is
				// done. The count text is then blanked and up to four next-stage buttons unlock;
				// otherwise they lock and the combined line hides.
				if (StageCounter.GetComponent<StageScript> ().StagePoinCount <= 0) {
					
					StageCounter.GetComponent<Text> ().text = "";

					if(NextStageButton1){
						NextStageButton1.GetComponent<Button>().enabled = true;}
					if(NextStageButton2){
						NextStageButton2.GetComponent<Button>().enabled = true;}
					if(NextStageButton3){
						NextStageButton3.GetComponent<Button>().enabled = true;}
					if(NextStageButton4){
						NextStageButton4.GetComponent<Button>().enabled = true;}
					
					if(NextStageButton1){ NextStageButton1.GetComponent<Image> ().color = Color.white; }
					if(NextStageButton2){ NextStageButton2.GetComponent<Image> ().color = Color.white; }
					if(NextStageButton3){ NextStageButton3.GetComponent<Image> ().color = Color.white; }
					if(NextStageButton4){ NextStageButton4.GetComponent<Image> ().color = Color.white; }
					SendRefreshButtonsShow();
				} else {
					if(NextStageButton1){ NextStageButton1.GetComponent<Button>().enabled = false; }
					if(NextStageButton2){ NextStageButton2.GetComponent<Button>().enabled = false; }
					if(NextStageButton3){ NextStageButton3.GetComponent<Button>().enabled = false; }
					if(NextStageButton4){ NextStageButton4.GetComponent<Button>().enabled = false; }

					if(NextStageButton1){ NextStageButton1.GetComponent<Image> ().color = Color.gray; }
					if(NextStageButton2){ NextStageButton2.GetComponent<Image> ().color = Color.gray; }
					if(NextStageButton3){ NextStageButton3.GetComponent<Image> ().color = Color.gray; }
					if(NextStageButton4){ NextStageButton4.GetComponent<Image> ().color = Color.gray; }
					CombinedHide();
					SendRefreshButtonsHide();
				}
		}

		public void OnStartActivateOrNot()
		{
			// Looks the skill-point object up again so the reference is set even when this runs
			// before Start.
			GesSkillPoints = GameObject.Find ("skillpointsGO");
			// Only unlocks; while points are still left in the previous stage, nothing changes.
			if (StageCounterBefore.GetComponent<StageScript> ().StagePoinCount <= 0) {
				gameObject.GetComponent<Button>().enabled = true;
				gameObject.GetComponent<Image> ().color = Color.white;
				if(SendRefreshOther1){ 
					SendRefreshOther1.GetComponent<Button>().enabled = true;
					SendRefreshOther1.GetComponent<Image> ().color = Color.white;}
				if(SendRefreshOther2){ 
					SendRefreshOther2.GetComponent<Button>().enabled = true;
					SendRefreshOther2.GetComponent<Image> ().color = Color.white;}
				if(SendRefreshOther3){ 
					SendRefreshOther3.GetComponent<Button>().enabled = true;
					SendRefreshOther3.GetComponent<Image> ().color = Color.white;}
			}
		}
		
		public void ButtonCounterOnClick()
		{
				// With skill points left, a click adds one point; with none, it empties the button
				// instead.
				if (GesSkillPoints.GetComponent<skillpoints> ().Skillpoints > 0) {
					
					// && binds tighter than ||, so a button below BtnMaxStack always passes. A
					// full button passes only if the next counter reads 4, this stage stays at or
					// below 0 after its refund of BtnMaxStack, the next counter is this stage's
					// own, or the next counter is named Stage5 and reads 1.
					if (NextStageCounter.GetComponent<StageScript> ().StagePoinCount == 4 || ButtonCount != BtnMaxStack || (ButtonCount == BtnMaxStack && StageCounter.GetComponent<StageScript> ().StagePoinCount + BtnMaxStack <= 0 || StageCounter == NextStageCounter || (NextStageCounter.GetComponent<StageScript> ().StagePoinCount == 1 && NextStageCounter.name == "Stage5")))
					{
						
					ButtonCount += 1;
						GesSkillPoints.GetComponent<skillpoints> ().Skillpoints -= 1;
						StageCounter.GetComponent<StageScript> ().StagePoinCount -= 1;
						
						// A click on a full button wraps it. With BtnMaxStack 3 and 5 skill
						// points, the count goes to 4 and the points to 4; the refund of 4 then
						// leaves 8 points and the stage 3 higher than before.
						if (ButtonCount > BtnMaxStack) {
							ButtonCount = 0;
							ButtonTextCounter.text = ButtonCount.ToString ("") + "/" + BtnMaxStack.ToString ("");
							GesSkillPoints.GetComponent<skillpoints> ().Skillpoints += BtnMaxStack + 1;
							StageCounter.GetComponent<StageScript> ().StagePoinCount += BtnMaxStack + 1;
							gameObject.GetComponent<Image> ().color = Color.gray;
							CombinedHide();
							BorderImage.SetActive(false);
						}
						
						// Single-point buttons update their counter text only on filling or
						// wrapping.
						if (BtnMaxStack > 1) {
							ButtonTextCounter.text = ButtonCount.ToString ("") + "/" + BtnMaxStack.ToString ("");
						}


						if (ButtonCount == BtnMaxStack) {
							CombinedShow();
							ButtonTextCounter.text = ButtonCount.ToString ("") + "/" + BtnMaxStack.ToString ("");
							BorderImage.SetActive(true);
						}
						
						if (ButtonCount >= 0 && ButtonCount != BtnMaxStack) { 
							gameObject.GetComponent<Image> ().color = Color.white; }
						
						
						StageCounter.GetComponent<Text> ().text = StageCounter.GetComponent<StageScript> ().StagePoinCount.ToString ("");
	
						// Runs after the count text is written, so a finished stage's text is
						// blanked rather than overwritten.
						ActivateOrDiactivateLine (); 
					
					GesSkillPoints.GetComponent<Text> (). text = "Skillpoints: "+ GesSkillPoints.GetComponent<skillpoints>().Skillpoints.ToString("");
					}
				}else{ // if skillpoints
					if (NextStageCounter.GetComponent<StageScript> ().StagePoinCount == 4 || ButtonCount != BtnMaxStack || (ButtonCount == BtnMaxStack && StageCounter.GetComponent<StageScript> ().StagePoinCount + BtnMaxStack <= 0 || StageCounter == NextStageCounter || (NextStageCounter.GetComponent<StageScript> ().StagePoinCount == 1 && NextStageCounter.name == "Stage5")))
					{
						// Refunds everything this button holds; for example, a count of 2 with 0
						// points and the stage at 1 gives 2 points and a stage count of 3.
						GesSkillPoints.GetComponent<skillpoints> ().Skillpoints += ButtonCount; 
						StageCounter.GetComponent<StageScript> ().StagePoinCount += ButtonCount; 
						gameObject.GetComponent<Image> ().color = Color.gray;
						CombinedHide();
						BorderImage.SetActive(false);

						ButtonCount = 0;
						ButtonTextCounter.text = ButtonCount.ToString ("") + "/" + BtnMaxStack.ToString ("");
						StageCounter.GetComponent<Text> ().text = StageCounter.GetComponent<StageScript> ().StagePoinCount.ToString ("");
						ActivateOrDiactivateLine (); 
					GesSkillPoints.GetComponent<Text> (). text = "Skillpoints: "+ GesSkillPoints.GetComponent<skillpoints>().Skillpoints.ToString("");
					}
				}}

	
	void Update () {
	
	}
}
