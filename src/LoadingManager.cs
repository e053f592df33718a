using UnityEngine;

/// <summary>
/// Every scene change goes through the Loading scene, which loads the scene named in SceneName.
/// </summary>
public class LoadingManager : MonoBehaviour
{
	public static string SceneName;

	void Start ()
	{
		Application.LoadLevel(SceneName);
	}
}
