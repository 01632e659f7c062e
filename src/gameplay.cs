/*
 * Handles level flow for the player object: trigger tags end the level, and UI buttons pause,
 * resume, restart, return to the menu or advance. A completion trigger shows its panel a second
 * later, while water or timerfail fail at once; each of these sets timeScale to 0, and every scene
 * change sets it back to 1. Before each scene change, the saved mute choice in main_menu.VolumeOff
 * is applied again to AudioListener.pause, and ads are shown or removed around each step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class gameplay : MonoBehaviour {
	public GameObject level_complete;
	public GameObject level_fail;
	public GameObject pause_panel;
	public AudioSource Comp_Sound;
	public GameObject Enviroment;
	public GameObject ParticleEffet;

	void Awake()
	{
		// Runs in Awake, before any Start, so the environment is active however the scene saved
		// it.
		Enviroment.SetActive (true);
	}
	// Use this for initialization
	void Start ()
	{
		// VolumeOff 1 mutes, 2 unmutes, and any other value leaves the listener as it was.
		if (main_menu.VolumeOff==1) {
		
			AudioListener.pause=true;
		}
		else if (main_menu.VolumeOff==2) {
			
			AudioListener.pause=false;
		}
		AdsManager.Instance.ShownativeaddsmallTopCentre ();
	}


	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "complete")
		{
			// The panel and the freeze wait one second in Mycomplete, while the sound and
			// particles start now.
			StartCoroutine(Mycomplete());
			Comp_Sound.Play();
			ParticleEffet.SetActive(true);
		}
		if (col.gameObject.tag =="water")
		{
			level_fail.SetActive(true);
			Time.timeScale=0;
			AdsManager.Instance.ShowUnityAddAndHeyzapp();
			AdsManager.Instance.DestroyNativeSmallTopCentre();
		}
		if(col.gameObject.tag =="timerfail")
		{
			level_fail.SetActive(true);
			Time.timeScale=0;
			AdsManager.Instance.ShowUnityAddAndHeyzapp();
			AdsManager.Instance.DestroyNativeSmallTopCentre();
		}
		
	}
	public void restart()
	{
		if (main_menu.VolumeOff==1) {
			
			AudioListener.pause=true;
		}
		else if (main_menu.VolumeOff==2) {
			
			AudioListener.pause=false;
		}
		// LoadLevel takes effect after this frame, so the lines below still run; timeScale carries
		// across scenes, so it must be reset here.
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeTopLeft ();
		AdsManager.Instance.ShownativeaddsmallTopCentre ();
	}
	public void menu()
	{
		if (main_menu.VolumeOff==1) {
			
			AudioListener.pause=true;
		}
		else if (main_menu.VolumeOff==2) {
			
			AudioListener.pause=false;
		}
		Application.LoadLevel(0);
		Time.timeScale = 1;
	}
	public void pause()
	{ 
		pause_panel.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.DestroyNativeSmallTopCentre ();
		AdsManager.Instance.ShowHeyzapAdmobUnity ();
		
	}
	public void resume()
	{
		pause_panel.SetActive (false);
		Time.timeScale = 1;
		AdsManager.Instance.ShownativeaddsmallTopCentre ();
	}
	public void next()
	{
		if (main_menu.VolumeOff==1) {
			
			AudioListener.pause=true;
		}
		else if (main_menu.VolumeOff==2) {
			
			AudioListener.pause=false;
		}

		// levelno is advanced before reloading scene 2, so levelunlock reads the new number on its
		// next enable.
		Levels.levelno++;
		// Scene 2 is loaded for every next level; the new levelno picks which one.
		Application.LoadLevel (2);
		Time.timeScale = 1;
		AdsManager.Instance.ShowInterstitial ();
	}
	IEnumerator Mycomplete()
	{
		yield return new WaitForSeconds (1);
		level_complete.SetActive (true);
		// The wait above uses scaled time, so it only finishes while timeScale is above 0.
		Time.timeScale = 0;
	}

	
}
