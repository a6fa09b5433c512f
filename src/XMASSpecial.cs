/*
 * Grants a one-time holiday bonus guarded by the saved XMasSpecial flag. When XMasBool is set,
 * Awake hides the object if the bonus was already claimed. StartXmasSpecialFunc pays an unclaimed
 * bonus once: it shows the border, adds 200 Gold, 10 Perks and 50 BoostPool, unlocks XMASCloth2,
 * and sets the flag so the bonus cannot pay again.
 */
using UnityEngine;

public class XMASSpecial : MonoBehaviour {
	
	public GameObject XmasBorder;
	
	public bool XMasBool;
	
	public GameObject AndroidGO;

	
	void Awake () {
		
		if(XMasBool == true && PlayerPrefs.GetInt("XMasSpecial") != 0){
			gameObject.SetActive(false);
		}
		
	}
	
	public void StartXmasSpecialFunc () {
		
		if(XMasBool == true && PlayerPrefs.GetInt("XMasSpecial") == 0){
			XmasBorder.SetActive(true);
			
			int CurrGold = PlayerPrefs.GetInt("Gold");
			int CurrPerks = PlayerPrefs.GetInt("Perks");
			int CurrBoostPool = PlayerPrefs.GetInt("BoostPool");
			
			CurrGold += 200;
			CurrPerks += 10;
			CurrBoostPool += 50;
			
			PlayerPrefs.SetInt("Gold", CurrGold);
			PlayerPrefs.SetInt("Perks", CurrPerks);
			PlayerPrefs.SetInt("BoostPool", CurrBoostPool);
			
			PlayerPrefs.SetInt("XMASCloth2", 1);
			
			PlayerPrefs.SetInt("XMasSpecial", 1);
			
		}else{
			
			gameObject.SetActive(false);
			
		}
		
		
		
	}
	
	public void StartAndroid(){
		
		XmasBorder.SetActive(false);
		gameObject.SetActive(false);
	}
}
