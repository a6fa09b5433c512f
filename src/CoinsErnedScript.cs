/*
 * Shows the saved PlayerPoints float in the attached Text as a whole number, on Start and on each
 * calcCurrentPoints call; the int cast truncates, so 12.9 shows as 12.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsErnedScript : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        float SetCoins = PlayerPrefs.GetFloat("PlayerPoints");
        int coins = (int)SetCoins;
        GetComponent<Text>().text = coins.ToString();
    }

    public void calcCurrentPoints ()
    {
        float SetCoins = PlayerPrefs.GetFloat("PlayerPoints");
        int coins = (int)SetCoins;
        GetComponent<Text>().text = coins.ToString();
    }
}
