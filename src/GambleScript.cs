using UnityEngine;

public class GambleScript : MonoBehaviour {

	// The counters an item can land on.
	public string[] ItemKeys = { "PowerUps", "Perks", "BoostPool" };

	public void GetItems(){
		string ItemKey = ItemKeys[Random.Range(0, ItemKeys.Length)];
		PlayerPrefs.SetInt(ItemKey, PlayerPrefs.GetInt(ItemKey) + 1);
	}
}
