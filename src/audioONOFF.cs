using UnityEngine;
public class audioONOFF : MonoBehaviour {
	public static bool isSound;
	/// <summary>
	/// Enabling this object mutes all audio and disabling it restores sound, so isSound true means
	/// sound is off.
	/// </summary>
	void OnEnable()
	{
		AudioListener.pause = true;
		isSound = true;
		main_menu.VolumeOff = 1;
	}
	void OnDisable()
	{
		AudioListener.pause=false;
		isSound = false;
		main_menu.VolumeOff = 2;
	}
}
