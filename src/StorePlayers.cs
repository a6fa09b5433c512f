using System.Collections.Generic;
using UnityEngine;

public class StorePlayers : MonoBehaviour {

	// The unlocked boxers, set in the scene.
	public List<GameObject> AvaibleCharacters = new List<GameObject>();
}
