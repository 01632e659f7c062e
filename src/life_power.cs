/*
 * Tracks health on a slider that starts at 60. Each "Life" collision takes 20, and reaching 0
 * shows fail and freezes time once. A "LifeMore" pickup is hidden and adds 30, capped at 60.
 */
using UnityEngine;
using UnityEngine.UI;
public class life_power : MonoBehaviour {
	public Slider Myslider; 
	public static bool MyLife;
	public static bool isFail;
	public GameObject fail;
	int LifeCounter;


	// Use this for initialization

	void Start () 
	{
		MyLife = false;
		isFail = true;
		Myslider.maxValue = 60;
		Myslider.value = Myslider.maxValue;

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Life")
		{
			Myslider.value -= 20;


			if (Myslider.value <= 0 && isFail) {
				fail.SetActive(true);
				Time.timeScale=0;
				isFail=false;
			}
		}
		else if (col.gameObject.tag == "LifeMore")
		{
			LifeCounter++;
			col.gameObject.SetActive(false);
			// For example, 20 becomes 50, while 40 jumps straight to 60.
			if ( Myslider.value <= 30) {
			Myslider.value += 30 ;
				}
			else {
				Myslider.value = Myslider.maxValue;
			}
		}
	}


}
