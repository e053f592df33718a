using UnityEngine;

/// <summary>
/// Dims the background behind a pop-up: AlphFade fades the Image to AlphaValue and, when
/// IsNeedImageFalse is set, switches the object off at the end.
/// </summary>
public class AlphaScript : MonoBehaviour
{
	public float AlphaValue;
	public bool IsNeedImageFalse;

	public void AlphFade()
	{
		iTween.FadeTo(gameObject, iTween.Hash("alpha", AlphaValue, "time", 0.5f, "oncomplete", "AfterFade"));
	}

	void AfterFade()
	{
		if(IsNeedImageFalse)
		{
			gameObject.SetActive(false);
		}
	}
}
