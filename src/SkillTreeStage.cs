/*
 * Holds a single public int, StageCount, with no behaviour of its own.
 */
using UnityEngine;

public class SkillTreeStage : MonoBehaviour {

	public int StageCount;
}
