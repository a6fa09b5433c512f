using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tournament : MonoBehaviour {

	public List<GameObject> Fighters = new List<GameObject>();
	public Text[] OpponentTexts;

	/// <summary>
	/// Draws a fresh opponent for each text. A pick is taken out of the draw, so no fighter is met
	/// twice; the list itself keeps every fighter for the next draw.
	/// </summary>
	public void RandomizeFunc(){
		List<GameObject> Pool = new List<GameObject>(Fighters);
		for(int i = 0; i < OpponentTexts.Length; i++){
			int Pick = Random.Range(0, Pool.Count);
			OpponentTexts[i].text = Pool[Pick].GetComponent<CareerFighter>().Surname;
			Pool.RemoveAt(Pick);
		}
	}
}
