using UnityEngine;

public class HealthScript : MonoBehaviour {

	public float lifePercentage;
	public float StartLife;
	public float life;

	public float StartEnergy;
	public float energyRegen;
	public float StartDodgeChance;
	public float DefenseF;
	public float StartBlockChance;
	public float StartBlockChanceBody;

	public bool SendKoOnce;

	// PlayerSelected sets lifePercentage in Awake, so it is in place here.
	void Start () {
		StartLife = lifePercentage;
		life = StartLife;
	}

	/// <summary>
	/// Heals by LifeF, never above StartLife.
	/// </summary>
	public void GetLife(float LifeF, int LifeInt){
		life += LifeF;
		if(life > StartLife){
			life = StartLife;
		}
	}

	/// <summary>
	/// This fighter won the corner mini-game: input on, attack lock off, and the animator released
	/// from StayUpKO, the same switches StartFightScript uses when a round starts.
	/// </summary>
	public void StartBackToFight(){
		GetComponent<InputScript>().enabled = true;
		GetComponent<InputScript>().CantAttackBool = false;
		GetComponent<Animator>().SetBool("StayUpKO", false);
	}
}
