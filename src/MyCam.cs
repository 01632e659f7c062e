using UnityEngine;

public class MyCam : MonoBehaviour {

	public GameObject camera1;
	public GameObject camera2;
	/// <summary>
	/// 0 means camera1 is active, 1 means camera2 is active.
	/// </summary>
	int activeCamera;
	// Use this for initialization
	void Start () 
	{
		// Leaves camera1 as the only active camera, matching the starting state 0.
		camera2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void cam()
	{
		if(activeCamera==0)
		{
		camera1.SetActive(false);
		camera2.SetActive(true);
		activeCamera=1;
		}

		else if(activeCamera==1)
		{
			camera1.SetActive(true);
			camera2.SetActive(false);
			activeCamera=0;
		}
	}
}
