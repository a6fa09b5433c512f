using UnityEngine;
using UnityEngine.Advertisements;

public class GameSceneADS : MonoBehaviour {

	// Shows a full-screen ad only when one is ready; otherwise the fight ends without one.
	public void TestFullScreen(){
		if (Advertisement.isReady())
		{
			Advertisement.Show();
		}
	}
}
