/*
 * Pauses both hoMove horses at start and hides bags, bags9 and the extra cameras. A "Bags" trigger
 * stops the rigidbody and resumes the horses. One second later it swaps bags2 for bags, and after
 * three seconds it switches camera1 to camera2. A "Hurdle" trigger shows Fail and freezes time,
 * and cam swaps camera1 for camera3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class level_2 : MonoBehaviour {
	public GameObject bags;
	public GameObject bags2;
	public hoMove horse_1;
	public hoMove horse_2;
	public GameObject camera1;
	public GameObject camera2;

	public GameObject camera3;
	public GameObject Fail;
	public GameObject bags9;
	// Use this for initialization

	void Start () 
	{
		
		horse_1.GetComponent<hoMove> ().Pause ();
		horse_2.GetComponent<hoMove> ().Pause ();
		bags.SetActive (false);
		camera2.SetActive(false);
		camera3.SetActive(false);
		bags9.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void MyCamera()
	{
		camera2.SetActive(true);
		camera1.SetActive(false);
	}
	public void cam()
	{
		camera1.SetActive(false);
		camera3.SetActive(true);
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bags" ) {
			StartCoroutine (Bags_coroutine ());
			Invoke("MyCamera",3);
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
			horse_2.GetComponent<hoMove> ().Resume ();
			horse_1.GetComponent<hoMove> ().Resume ();
				}
		else if(col.gameObject.tag == "Hurdle")
		{
			Fail.SetActive(true);
			Time.timeScale=0;
		}
	}
	IEnumerator Bags_coroutine()
	{
		yield return new WaitForSeconds (1);
		bags2.SetActive (false);
		bags.SetActive (true);
	}
	/// <summary>
	/// Does the same one-second swap as Bags_coroutine but shows bags9 instead of bags.
	/// </summary>
	IEnumerator bags9_routine()
	{
		yield return new WaitForSeconds(1);
		bags2.SetActive (false);
		bags9.SetActive (true);
	}
}
