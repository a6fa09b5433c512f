/*
 * Hides every listed object, then shows the show list, so an object in both lists ends active.
 */
using UnityEngine;

public class ShowGameObject : MonoBehaviour {

	public GameObject[] ShowGameObjectGO;
	public GameObject[] HideGameObjectsGO;

	public void Show()
	{
		for(int i = 0; i < HideGameObjectsGO.Length; i++)
		{
			HideGameObjectsGO[i].SetActive(false);
		}

		for(int i = 0; i < ShowGameObjectGO.Length; i++)
		{
			ShowGameObjectGO[i].SetActive(true);
		}
	}

}
