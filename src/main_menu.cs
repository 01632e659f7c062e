/*
 * Static sound choice: 1 mutes the listener, 2 unmutes it, 0 leaves it.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {
	public static int VolumeOff;
}
