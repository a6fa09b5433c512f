/*
 * Uses up one stored power-up to restore a twentieth of Player 1's StartLife (200 gives 10), then
 * hides this button.
 */
using UnityEngine;

public class PowerUpScript : MonoBehaviour {

public GameObject Player1GO;
public GameObject GameLogicGO;

public void PowerUpBtnClicked(){

int PowerUps = PlayerPrefs.GetInt("PowerUps");

PowerUps -= 1;

PlayerPrefs.SetInt("PowerUps", PowerUps);

float ForLife = Player1GO.GetComponent<HealthScript>().StartLife/20;
Player1GO.GetComponent<HealthScript>().GetLife(ForLife, 0);

gameObject.SetActive(false);

}
}
