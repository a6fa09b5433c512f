/*
 * Scales the main orthographic camera by the design aspect divided by the screen aspect. For
 * example, a 16:9 design (SetUpX 16, SetUpY 9) on a 4:3 screen gives 1.778 / 1.333, multiplying
 * the size by 1.333.
 */
using UnityEngine;

public class reziseSceene : MonoBehaviour {

	public float SetUpX;
	public float SetUpY;
	
	private float Dif;
	private float DifUsed;
	
	void Awake(){

		float CurrRes = (float)Camera.main.pixelWidth / Camera.main.pixelHeight;
		
		float TargetRes = SetUpX / SetUpY;
		
		CurrRes = TargetRes / CurrRes;
		
	
		Camera.main.orthographicSize = Camera.main.orthographicSize * CurrRes;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
