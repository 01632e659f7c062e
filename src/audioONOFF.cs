using UnityEngine;
public class audioONOFF : MonoBehaviour {
	public static bool isMuted;
	/// <summary>
	/// Enabling this object mutes all audio and disabling it restores sound.
	/// </summary>
	void OnEnable()
	{
		AudioListener.pause = true;
		isMuted = true;
		main_menu.VolumeOff = 1;
	}
	void OnDisable()
	{
		AudioListener.pause=false;
		isMuted = false;
		main_menu.VolumeOff = 2;
	}
}
