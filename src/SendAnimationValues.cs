/*
 * Holds a game-logic reference and a KO counter; StartKOReplay's body is empty.
 */
using UnityEngine;

public class SendAnimationValues : MonoBehaviour {

	public GameObject GameLogic;
	public int KoCounter;
	
	public void StartKOReplay()
	{

	}
}
