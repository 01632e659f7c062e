using UnityEngine;
public class level_image : MonoBehaviour {
	public GameObject LevelsPanel;
	// Use this for initialization
	void Start () 
	{
		int level =  PlayerPrefs.GetInt("levels");
		Unlock(level);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void Unlock(int count)
	{
		// Child i-1 is the button for level i; level 1 is skipped as always open, and count must
		// not exceed the child count.
		for(int i =2; i <= count; i++)
		{

			LevelsPanel.transform.GetChild(i-1).GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
}
