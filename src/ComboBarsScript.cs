/*
 * Shows or hides three combo buttons and the combo bar as one group, so they switch together;
 * every referenced object must be assigned in the inspector or the call throws.
 */
using UnityEngine;

public class ComboBarsScript : MonoBehaviour
{
    public GameObject ComboBtn1;
    public GameObject ComboBtn2;
    public GameObject ComboBtn3;
    public GameObject ComboBarGO;

    void Start()
    {
	
	}

    public void ShowComboBtns()
    {
        ComboBtn1.SetActive(true);
        ComboBtn2.SetActive(true);
        ComboBtn3.SetActive(true);
        ComboBarGO.SetActive(true);
    }

    public void HideComboBtns()
    {
        ComboBtn1.SetActive(false);
        ComboBtn2.SetActive(false);
        ComboBtn3.SetActive(false);
        ComboBarGO.SetActive(false);
    }
}
