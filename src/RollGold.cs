using UnityEngine;

public class RollGold : MonoBehaviour {

	public int MinGold;
	public int MaxGold;

	// Random.Range leaves MaxGold itself out.
	public void GetGold(){
		PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + Random.Range(MinGold, MaxGold));
	}
}
