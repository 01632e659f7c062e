using UnityEngine;

public class AnimatioScript : MonoBehaviour {
	int i;
	int flag;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rotates 0.3 degrees per frame, so speed depends on frame rate.
		if (flag == 0) {
			transform.Rotate(new Vector3(0f,0f,-0.3f));
			i++;
			// Sweeps 268 steps between counts 12 and 280, about 80 degrees each way.
			if (i==280) 
			{
				flag=1;
			}
		}
		if(flag==1)
		{
			transform.Rotate(new Vector3(0f,0f,0.3f));
			i--;
			if(i==12)
			{
				flag=0;
			}
		}
	}
}
