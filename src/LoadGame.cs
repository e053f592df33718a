using UnityEngine;

public class LoadGame : MonoBehaviour 
{		
	void Start () 
	{	

	}

	void Update () 
	{
	
	}

	/// <summary>
	/// Maps the saved theme to its scene through the Loading scene. 0 and 1 both load the first
	/// theme, so an unset key (0) still loads. Any other value loads nothing.
	/// Coming from the menu's face capture (CameFromFace 1), it goes back to the menu instead.
	/// </summary>
	public void ToLoadGame()
	{
		if(PlayerPrefs.GetInt(MyGamePrefs.CameFromFace) == 1)
		{
			LoadingManager.SceneName = "Menu";
			Application.LoadLevel("Loading");
			return;
		}
		int theme = PlayerPrefs.GetInt(MyGamePrefs.SelectedTheme);
		print("----PlayTheme:: " + theme);
		switch(theme)
		{
		case 0:			
			LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
			Application.LoadLevel("Loading");
			break;
		case 1:
			LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
			Application.LoadLevel("Loading");
			break;
		case 2:
			LoadingManager.SceneName = MyGamePrefs.Theme2Scene;
			Application.LoadLevel("Loading");
			break;
		case 3:
			LoadingManager.SceneName = MyGamePrefs.Theme3Scene;
			Application.LoadLevel("Loading");
			break;
		case 4:
			LoadingManager.SceneName = MyGamePrefs.Theme4Scene;
			Application.LoadLevel("Loading");
			break;
		}

	}
}
