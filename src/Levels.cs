/*
 * Drives a level-select screen. Start reads the saved "count" and hides that many lock images in
 * order, so a count of 3 hides lockImages 0 to 2. Each LevelN button stores its number in the
 * static levelno, plays the attached click sound and schedules LoadLevel for when the clip ends,
 * which opens scene 1. Because levelno is static, it is still readable after the load. Levels 4 to
 * 10 also show LoadingPanel at once.
 */
using UnityEngine;
using System.Collections;

public class Levels : MonoBehaviour {
	public static int levelno;
	public GameObject LoadingPanel;
	public GameObject[]  lockImages;
	// Use this for initialization
	void Start () 
	{
		// A missing key reads as 0, so no lock images are hidden.
		int count = PlayerPrefs.GetInt("count");
		Debug.Log("PlayerValue "+count);
		for (int i=0; i< count; i++) 
		{
			lockImages[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void Level1()
	{
		// The level scene loads once the click has played, so levelno is set before it either way.
		levelno=1;
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		GetComponent<AudioSource>().Play();
	}
	public void Level2()
	{
		// Invoke only schedules the call, so setting levelno on the next line still happens before
		// LoadLevel runs.
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=2;
		GetComponent<AudioSource>().Play();
	}
		public void Level3()
	{
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=3;
		GetComponent<AudioSource>().Play();
	}
		public void Level4()
	{
		// Shows the loading panel during the click delay; the coroutine does nothing after its
		// single yield.
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=4;
		GetComponent<AudioSource>().Play();
	}
		public void Level5()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		
		levelno=5;
		GetComponent<AudioSource>().Play();
	}
		public void Level6()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=6;
		GetComponent<AudioSource>().Play();
	}
		public void Level7()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=7;
		GetComponent<AudioSource>().Play();
		
	}
		public void Level8()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=8;
		GetComponent<AudioSource>().Play();
	}
		public void Level9()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=9;
		GetComponent<AudioSource>().Play();
	}
	public void Level10()
	{
		StartCoroutine("Load");
		Invoke("LoadLevel",GetComponent<AudioSource>().clip.length);
		levelno=10;
		GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Invoked after the click sound, as the load unloads the object that plays it.
	/// </summary>
	void LoadLevel()
	{
		Application.LoadLevel(1);
	}
	IEnumerator Load()
	{
		LoadingPanel.SetActive(true);
		yield return null;
	}
		
		
}
