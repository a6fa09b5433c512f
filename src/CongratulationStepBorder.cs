/*
 * On scene start, grants a one-time gold bonus when the saved career stage equals a multiple of 8
 * from 8 to 72, shows the bonus amount in GoldText and reveals the congratulation border. Each
 * milestone has its own FirstTimeStage flag in PlayerPrefs, so each bonus is paid once per save.
 * The rewards rise from 10 at stage 8 to 500 at stage 72.
 */
using UnityEngine;
using UnityEngine.UI;

public class CongratulationStepBorder : MonoBehaviour
{
    public GameObject ConGratsBorder;
    public Text GoldText;

    void Start()
    {
        // Unset keys read as 0, so a fresh save matches no milestone and shows nothing.
        int CareerStage = PlayerPrefs.GetInt("CareerStage");
        Debug.Log("Career Stage: " + CareerStage.ToString());
        // Gold is read once, and only one block can match a given stage, so at most one bonus is
        // added per Start.
        int Gold = PlayerPrefs.GetInt("Gold");

        // Example: at stage 8 with the flag still 0, 40 gold becomes 50 and the flag is set, so
        // reloading at stage 8 skips this block.
        if (CareerStage == 8 && PlayerPrefs.GetInt("FirstTimeStage1") == 0)
        {
            Gold = Gold + 10;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage1", 1);
            // GoldText gets the bonus amount, not the new total.
            GoldText.text = "10";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 16 && PlayerPrefs.GetInt("FirstTimeStage2") == 0)
        {
            Gold = Gold + 20;
            PlayerPrefs.SetInt("Gold", Gold);
            // Flags are written as 1 to 9 but only compared against 0, so any nonzero value marks
            // that bonus as paid.
            PlayerPrefs.SetInt("FirstTimeStage2", 2);
            GoldText.text = "20";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 24 && PlayerPrefs.GetInt("FirstTimeStage3") == 0)
        {
            Gold = Gold + 35;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage3", 3);
            GoldText.text = "35";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 32 && PlayerPrefs.GetInt("FirstTimeStage4") == 0)
        {
            Gold = Gold + 50;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage4", 4);
            GoldText.text = "50";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 40 && PlayerPrefs.GetInt("FirstTimeStage5") == 0)
        {
            Gold = Gold + 75;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage5", 5);
            GoldText.text = "75";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 48 && PlayerPrefs.GetInt("FirstTimeStage6") == 0)
        {
            Gold = Gold + 100;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage6", 6);
            GoldText.text = "100";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 56 && PlayerPrefs.GetInt("FirstTimeStage7") == 0)
        {
            Gold = Gold + 175;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage7", 7);
            GoldText.text = "175";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 64 && PlayerPrefs.GetInt("FirstTimeStage8") == 0)
        {
            Gold = Gold + 250;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage8", 8);
            GoldText.text = "250";
            ConGratsBorder.SetActive(true);
        }

        if (CareerStage == 72 && PlayerPrefs.GetInt("FirstTimeStage9") == 0)
        {
            Gold = Gold + 500;
            PlayerPrefs.SetInt("Gold", Gold);
            PlayerPrefs.SetInt("FirstTimeStage9", 9);
            GoldText.text = "500";
            ConGratsBorder.SetActive(true);
        }
    }

    void Update()
    {
	
	}
}
