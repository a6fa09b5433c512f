/*
 * An empty MonoBehaviour; FightScene adds it to GameLogic disabled.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {

}
