/*
 * Two static unlock flags that the level-complete panel consults across scenes.
 */
using UnityEngine;

public class LevelsSelection : MonoBehaviour {
	public static bool Unlock1 = true;
	public static bool Unlock2;
}
