using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	// StartFightScript switches movement back on when the next round starts.
	public void StopMovement(){
		enabled = false;
	}
}
