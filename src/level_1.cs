/*
 * Keeps two hoMove horses paused and the bags hidden until this object's trigger hits a "Bags"
 * collider. It then stops its rigidbody, resumes both horses, shows the bags after one second and
 * switches to camera2 after three. A "Hurdle" collider shows levelfail and freezes time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class level_1 : MonoBehaviour {
	public GameObject bags;
	public hoMove horse_1;
	public hoMove horse_2;
	public GameObject camera1;
	public GameObject camera2;
	
	public GameObject levelfail;
	// Use this for initialization
	void Start () 
	{
	
		horse_1.GetComponent<hoMove> ().Pause ();
		horse_2.GetComponent<hoMove> ().Pause ();
		bags.SetActive (false);
		camera2.SetActive(false);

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
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bags") {
						StartCoroutine (Bags_coroutine ());
			Invoke("MyCamera",3);
			
						// Only the linear velocity is zeroed; angular velocity is kept.
						GetComponent<Rigidbody> ().velocity = Vector3.zero;
			horse_2.GetComponent<hoMove> ().Resume ();
			horse_1.GetComponent<hoMove> ().Resume ();
				} else if (col.gameObject.tag == "Hurdle") {
			levelfail.SetActive(true);
			Time.timeScale=0;

				}
		
	}
	IEnumerator Bags_coroutine()
	{
		yield return new WaitForSeconds (1);

		bags.SetActive (true);
	}
}
