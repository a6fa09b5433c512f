using UnityEngine;

/// <summary>
/// Raises or lowers your own saved stats by one, under the keys the fight and menu scenes read.
/// </summary>
public class AttributesScript : MonoBehaviour {

	public void PlayerLifePlus(){ ChangeStat("PlayerHealth", 1); }
	public void PlayerLifeMinus(){ ChangeStat("PlayerHealth", -1); }
	public void PlayerStaminaPlus(){ ChangeStat("PlayerStamina", 1); }
	public void PlayerStaminaMinus(){ ChangeStat("PlayerStamina", -1); }
	public void PlayerPowerPlus(){ ChangeStat("PlayerPower", 1); }
	public void PlayerPowerMinus(){ ChangeStat("PlayerPower", -1); }
	public void PlayerSpeedPlus(){ ChangeStat("PlayerSpeed", 1); }
	public void PlayerSpeedMinus(){ ChangeStat("PlayerSpeed", -1); }
	public void PlayerDefencePlus(){ ChangeStat("PlayerDefense", 1); }
	public void PlayerDefenceMinus(){ ChangeStat("PlayerDefense", -1); }

	void ChangeStat(string StatKey, float Change){
		PlayerPrefs.SetFloat(StatKey, PlayerPrefs.GetFloat(StatKey) + Change);
	}
}
