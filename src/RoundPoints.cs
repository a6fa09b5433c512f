/*
 * Holds the two name Text fields; FightScene fills both in Build.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour {

	public Text Player1Name;
	public Text Player2Name;
}
