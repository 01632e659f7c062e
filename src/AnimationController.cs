using UnityEngine;
using System.Collections;

public class AnimationController : MonoBehaviour
{
	
	public bool Tarsus = true;
	public bool Gallop = true;
	public bool bhaag;
	public RCCCarControllerV2 Con;
	public GameObject HorseCart;
	public RCCDashboardInputs inputs;
	public GameObject jummps;
	public  int i;
	public AudioClip clip;
	private AudioSource source;
	private bool run;
	// Use this for initialization
	void Start () {
		run =false;
		source = GetComponent<AudioSource>();
				
	}
	
	// Update is called once per frame
	void Update () {
		// The jump flag stays true until CartJump clears it one second later, so Play repeats every
		// frame of that second; CartJump is queued once a jump.
		if (Animation_On_collider.jump) {
			//Recognized Jump is True
			Tarsus=false;
			Gallop=false;
			jummps.GetComponent<Animation>().Play ("Jump");
			if (!IsInvoking("CartJump"))
				Invoke("CartJump",1f);
			Tarsus=true;
			Gallop=true;
		}
		else
		if ((Con.speed > 0) && (Con.speed <= 10) && inputs.Gear >= 1) {
			HorseCart.GetComponent<Animation>().Play ("Tarsus");
			source.mute = true;
		}
		else if ((Con.speed > 11) && inputs.Gear >= 1) {
			source.mute = false;

		// Playback is started only once; later gallops just unmute the already playing source.
		if (!run) {
				run =true;
				source.Play();
			
		}
			HorseCart.GetComponent<Animation>().Play ("Gallop");
				} 
		else if (inputs.Gear <= -1)
		 {
			HorseCart.GetComponent<Animation>().Play ("WalkBack");
			source.mute = true;
		} 
		else if(inputs.Gear == 0)
		{
			HorseCart.GetComponent<Animation>().Stop();
			source.mute = true;
		}
	}	
	void CartJump()
	{
		Animation_On_collider.jump =false;
		print ("animation controller Death");
	}
	
	
	
	
	
	/// <summary>
	/// Not started anywhere in this class.
	/// </summary>
	IEnumerator MyJump()
	{
		yield return new WaitForSeconds(2f);
		jump_srcipt.IsJump =false;
	}
	
}
