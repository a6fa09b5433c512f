/*
 * Enables the assigned Image and activates the panel object when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowBlackScreen : MonoBehaviour {
	public Image BlackscrrenGO;
	public GameObject PannelGO;

	public void ShowBlackScrren()
	{
		BlackscrrenGO.enabled = true;
		PannelGO.SetActive(true);
	}
}
