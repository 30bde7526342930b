/*
 * Loads the saved UnlockLevel into a static field, or saves the default 1 when it is missing. It
 * can clear all prefs first and keeps its object across scene loads.
 */
using UnityEngine;

public class staticGameValue : MonoBehaviour 
{
	public	static	int	UnlockLevel= 1;
	public	bool	PrefDel;

	void Awake()
	{
		if(PrefDel == true)
		{
			PlayerPrefs.DeleteAll();
		}

		if(PlayerPrefs.HasKey("UnlockLevel"))
		{
			UnlockLevel = PlayerPrefs.GetInt("UnlockLevel");
		}
		else
		{
			PlayerPrefs.SetInt("UnlockLevel", UnlockLevel);
		}

		DontDestroyOnLoad(gameObject);
	}
}
