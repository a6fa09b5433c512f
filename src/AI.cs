/*
 * Holds five public float fields for other scripts to set or read.
 */
using UnityEngine;

public class AI : MonoBehaviour {

	public float StartDamagePercentage;
	public float PunchInterval;
	public float StartPunchInterval;
	public float CounterAttackChance;
	public float StartCounterAttackChance;
}
