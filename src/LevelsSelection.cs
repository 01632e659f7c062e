using UnityEngine;

public class LevelsSelection : MonoBehaviour {
	public static bool Unlock1;
	public static bool Unlock2;
}
