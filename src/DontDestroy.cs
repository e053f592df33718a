using UnityEngine;

/// <summary>
/// This class will handle the dont destory on scene change.
/// </summary>

public class DontDestroy : MonoBehaviour 
{
	
	void Awake()
	{
		// Keeps this object alive across scene loads; a copy placed in every scene would pile up
		// on each visit.
		DontDestroyOnLoad(gameObject);
	}
	
}
