using UnityEngine;

public class Animation_On_collider : MonoBehaviour {
	/// <summary>
	/// Static so AnimationController can read it without a reference; Start resets it because
	/// statics survive scene reloads.
	/// </summary>
	public static bool jump;
	// Use this for initialization
	void Start () {
		jump =false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "jump")
		{
			jump = true;
			Debug.Log("jumping"+jump);
		}
	}
	public void MyJump()
	{
		jump =true;
	}
}
