using UnityEngine;

public class ChallangeInGame : MonoBehaviour {

	// The challenge stage just fought.
	public int ChallangeStageInt;
}
