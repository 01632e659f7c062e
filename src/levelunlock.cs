/*
 * On enable, saves the level after Levels.levelno under "levels" or "levels1", depending on the
 * LevelsSelection flags, and never lowers a saved value.
 */
using UnityEngine;
public class levelunlock : MonoBehaviour 
{



	void OnEnable()
	{
		if(PlayerPrefs.GetInt("levels") < Levels.levelno + 1 && LevelsSelection.Unlock1)
		{
			
			PlayerPrefs.SetInt( "levels", Levels.levelno + 1);
		}
		else if(PlayerPrefs.GetInt("levels1") < Levels.levelno + 1 && LevelsSelection.Unlock2)
		{
			
			PlayerPrefs.SetInt( "levels1", Levels.levelno + 1);
		}
	}
	void OnDisable()
	{
		
	}
}
