/*
 * Turns stat button presses into AttributesScript calls on AttributesGO, for health, stamina,
 * power, speed and defense. Each Pressed handler makes a Plus call and each Disabled handler makes
 * the matching Minus call. After changing the stat, each handler loads ButtonClickSound into this
 * object's AudioSource and plays it.
 */
using UnityEngine;
public class SendButtonState : MonoBehaviour {
	
	public GameObject AttributesGO;
	public AudioClip ButtonClickSound;
	// stats health, power, stamina
	public void SendHealthPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerLifePlus();
		// Setting the clip before each Play means the click sound plays even if the AudioSource
		// held another clip, and it restarts if already playing.
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Despite its name, this handler lowers health through PlayerLifeMinus.
	/// </summary>
	public void SendHealthDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerLifeMinus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendStaminaPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerStaminaPlus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendStaminaDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerStaminaMinus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendPowerPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerPowerPlus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendPowerDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerPowerMinus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}

	// fight attributes speed and defense

	public void SendSpeedPressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerSpeedPlus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendSpeedDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerSpeedMinus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}

	public void SendDefensePressed()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerDefencePlus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
	
	public void SendDefenseDisabled()
	{
		AttributesGO.GetComponent<AttributesScript>().PlayerDefenceMinus();
		GetComponent<AudioSource>().clip = ButtonClickSound;
		GetComponent<AudioSource>().Play ();
	}
}
