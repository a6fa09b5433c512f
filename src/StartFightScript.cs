/*
 * Stages the start of a round. StartFight resets both fighters' animators, plays the boxing logo
 * with its sound and places the fighters at fixed spots. After a 2.5 second delay, EnableAll rings
 * the bell and switches on the timer, AI, movement, input and touch control.
 */
using UnityEngine;
using System.Collections;
public class StartFightScript : MonoBehaviour {
	public GameObject Player1;
	public GameObject Player2;
	public Vector3 Player1Pos;
	public Vector3 Player2Pos;
	public Vector3 Player1Rotation;
	public Vector3 Player2Rotation;
	public GameObject SoundsGO;
	public GameObject BoxingLogo;
	/// <summary>
	/// The control components are switched on only here, after the delay, so play starts once the
	/// logo has had time to run. Clearing StayUpKO undoes what DisableAnimations set.
	/// </summary>
	IEnumerator EnableAll(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		SoundsGO.GetComponent<Sounds> ().BoxingBell ();
		GetComponent<RoundTimer> ().enabled = true;
		Player2.GetComponent<AI> ().enabled = true;
		GetComponent<PlayerMovement> ().enabled = true;
		Player1.GetComponent<InputScript> ().enabled = true;
		Player2.GetComponent<InputScript> ().enabled = true;
		Player1.GetComponent<InputScript>().CantAttackBool = false;
		Player2.GetComponent<InputScript>().CantAttackBool = false;
		GetComponent<TouchScript> ().enabled = true;
		Player1.GetComponent<Animator>().SetBool("StayUpKO",false);
		Player2.GetComponent<Animator>().SetBool("StayUpKO",false);
		GetComponent<ComboBarsScript>().ShowComboBtns();
	}
	public void DisableAnimations()
	{
		GetComponent<PlayerMovement> ().StopMovement ();
		// Both fighters get a fresh controller loaded by name from Resources, replacing whatever
		// controller each had.
		Player1.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;
		Player2.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("NewBoxerAC 1") as RuntimeAnimatorController;
		// Set after the swap, since a new controller starts with its parameters at their defaults.
		Player1.GetComponent<Animator> ().SetBool ("StayUpKO", true);
		Player2.GetComponent<Animator> ().SetBool ("StayUpKO", true);
	}
	public void StartFight()
	{
		DisableAnimations();
		SoundsGO.GetComponent<Sounds> ().BoxLogoSoundPlay ();
		BoxingLogo.GetComponent<Animator> ().Play ("BoxingLogoAnim");
		// These lines overwrite the public fields, so inspector values for them have no effect.
		// Player2 sits at Player1's negated x and z, and the two yaws differ by 180 degrees.
		Player1Pos = new Vector3(0.4716225f, 0.98f, 0.5000821f);
		Player2Pos = new Vector3(-0.4716225f, 0.98f, -0.5000821f);
		Player1Rotation = new Vector3(0.0f,230.0f,0.0f); 
		Player2Rotation = new Vector3(0.0f,50.0f,0.0f);  
		Player1.transform.position = Player1Pos;
		Player2.transform.position = Player2Pos;
		Player1.transform.eulerAngles = Player1Rotation;
		Player2.transform.eulerAngles = Player2Rotation;
	
		StartCoroutine(EnableAll(2.5f));
	}
}
