using UnityEngine;

public class SkillTreeBtn : MonoBehaviour {

	// The saved skill value this button places, e.g. "SkillTreeDamage".
	public string SkillKey;

	/// <summary>
	/// Takes back what the button placed when its stage is locked again.
	/// </summary>
	public void ResetSkillTreeBtn2(){
		PlayerPrefs.SetFloat(SkillKey, 0);
	}
}
