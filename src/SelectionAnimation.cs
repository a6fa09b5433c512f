using UnityEngine;

public class SelectionAnimation : MonoBehaviour {
	
	public float Interval;
	private float timer;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		
		// Uses strict greater-than, so an Interval of 0 replays the punch every frame; the timer
		// resets to zero rather than subtracting, so overshoot is dropped.
		if(timer > Interval){
			this.gameObject.GetComponent<Animator>().Play("LeftPunch");
			timer = 0.0f;
		}
	}
}
