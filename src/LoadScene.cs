using UnityEngine;

/// <summary>
/// This class will load the menu scene on start
/// </summary>

public class LoadScene : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// And for that I am calling the application load level method and passing the menu scene.
		Application.LoadLevel("Menu");
	
	}
	
}
