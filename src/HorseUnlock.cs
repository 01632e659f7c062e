using UnityEngine;

public class HorseUnlock : MonoBehaviour {
	public GameObject Horse_Unlock;

	// Use this for initialization
	void Start () 
	{
		int life =PlayerPrefs.GetInt("life");
		Unlock(life);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void Unlock(int count)
	{
		// At 10 or more saved lives the lock overlay is hidden; a missing key reads as 0 and keeps
		// it shown.
		if (count >= 10) {

						Horse_Unlock.SetActive (false);
				}
	
	}
}
