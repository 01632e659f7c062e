/*
 * Each frame measures the distance between user and oppenent. Within 7 units it turns on a camera
 * and, half a second later, shows the fail panel, plays audio and freezes time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class distance_calculator : MonoBehaviour {
	public GameObject user;
	public GameObject oppenent;
	float totalDistance;
	public distance_calculator obj;
	public GameObject faillevel;
	public GameObject camera;
	public AudioSource audio;
	
	// Use this for initialization
	void Start ()
	{
		camera.SetActive(false);
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		totalDistance =Vector3.Distance(user.transform.position,oppenent.transform.position);
		fail ();

		
		
	}
	
	public void fail()
	{
		if (totalDistance <= 7) {
			camera.SetActive(true);
			// This runs on every frame within range, so several of these coroutines may be waiting
			// at once.
			StartCoroutine(MYcamera());
		}
		
	}
	IEnumerator MYcamera()
	{
		yield return new WaitForSeconds(0.5f);
		faillevel.SetActive(true);
		audio.GetComponent<AudioSource>().Play();
		Time.timeScale=0;
	}
}
