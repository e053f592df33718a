using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Full-screen fade. Every screen adds GetTime to its delays so nothing moves until the fade ends.
/// </summary>
public class FadeMaster : MonoBehaviour
{
	public static FadeMaster _instance;
	public float GetTime = 0.5f;

	void Awake()
	{
		_instance = this;
	}

	// Fades this object's full-screen Image from opaque to clear over GetTime.
	public void DoFadings()
	{
		Color clear = GetComponent<Image>().color;
		clear.a = 0f;
		GetComponent<Image>().color = clear;
		iTween.FadeFrom(gameObject, iTween.Hash("alpha", 1, "time", GetTime));
	}
}
