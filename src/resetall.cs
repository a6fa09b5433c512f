/*
 * Wipes every saved preference, then seeds the Gold total with 20000.
 */
using UnityEngine;

public class resetall : MonoBehaviour {
	
	public void ResetAll(){
		
		PlayerPrefs.DeleteAll();
		
		PlayerPrefs.SetInt("Gold", 20000);
		
	}
	
}
