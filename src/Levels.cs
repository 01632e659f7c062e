using UnityEngine;
using System.Collections;

public class Levels : MonoBehaviour {
	/// <summary>
	/// Static so the chosen level survives the scene load.
	/// </summary>
	public static int levelno;
	public GameObject LoadingPanel;
	public GameObject[]  lockImages;
	// Use this for initialization
	void Start () 
	{
		int count = PlayerPrefs.GetInt("count");
		Debug.Log("PlayerValue "+count);
		// count must not exceed lockImages.Length, or indexing throws.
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
		// Only Level1 sets levelno before loading; the others set it after LoadLevel, relying on
		// the load finishing at the end of the frame.
		levelno=1;
		Application.LoadLevel(1);
		// The sound plays on an object that is about to be unloaded with the scene.
		GetComponent<AudioSource>().Play();
	}
	public void Level2()
	{
		Application.LoadLevel(1);
		levelno=2;
		GetComponent<AudioSource>().Play();
	}
		public void Level3()
	{
		Application.LoadLevel(1);
		levelno=3;
		GetComponent<AudioSource>().Play();
	}
		public void Level4()
	{
		// Starts a coroutine by name, so a method called Load must exist on this object.
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=4;
		GetComponent<AudioSource>().Play();
	}
		public void Level5()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		
		levelno=5;
		GetComponent<AudioSource>().Play();
	}
		public void Level6()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=6;
		GetComponent<AudioSource>().Play();
	}
		public void Level7()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=7;
		GetComponent<AudioSource>().Play();
		
	}
		public void Level8()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=8;
		GetComponent<AudioSource>().Play();
	}
		public void Level9()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=9;
		GetComponent<AudioSource>().Play();
	}
	public void Level10()
	{
		StartCoroutine("Load");
		Application.LoadLevel(1);
		levelno=10;
		GetComponent<AudioSource>().Play();
	}
	IEnumerator Load()
	{
		LoadingPanel.SetActive(true);
		yield return null;
	}
		
		
}
