using UnityEngine;

public class jump_srcipt : MonoBehaviour {
	public Animation JumpAnimation;
	public static bool IsJump;
	// Use this for initialization
	void Start () {
		IsJump=false;
	}

	
	// Update is called once per frame
	void Update ()
	{
	
		}
	public void OnPointerUp()
	   {
		// Releasing returns to the gallop loop; pressing crossfades into Jump over half a second.
		JumpAnimation.CrossFade("Gallop");
		
		}
	public void OnPointerDown() 
		{
		JumpAnimation.CrossFade("Jump",.5f);
		
		
		}
	public void PointerDown()
	{
		// Only sets the flag; nothing in this class clears it except Start.
		IsJump = true;
	}
	
	


}
