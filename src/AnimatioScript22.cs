using UnityEngine;

public class AnimatioScript22 : MonoBehaviour {
	int i;
	int flag;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Same swing as AnimatioScript but with a lower turning point.
		if (flag == 0) {
			transform.Rotate(new Vector3(0f,0f,-0.3f));
			i++;
			// Sweeps 218 steps between counts 12 and 230, about 65 degrees each way.
			if (i==230) 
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
