/*
 * Public fields only: four floats, CantAttackBool, and the TotalHits and TotalBlocks counts, set
 * by other scripts.
 */
using UnityEngine;

public class InputScript : MonoBehaviour {

	public float DamagePercentage;
	public float DodgeChance;
	public float DefenseF;
	public float EnemyBlockChance;
	public float EnemyBlockChanceBody;

	public bool CantAttackBool;

	public int TotalHits;
	public int TotalBlocks;
}
