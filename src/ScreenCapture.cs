using UnityEngine;

public class ScreenCapture : MonoBehaviour
{
	public static ScreenCapture myScript;

	void Awake()
	{
		myScript = this;
	}

	// Saves the picture that the fail screen's share image shows.
	public void TakeScreenShotNow()
	{
		Application.CaptureScreenshot("ShareImage.png");
	}
}
