/*
 * Keeps the scene's sound objects behind the static myScript, set in Awake, so any script can
 * silence them with StopAllSounds.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour
{
	public static SoundsManager myScript;

	public GameObject Sound_PlayBg;
	public GameObject Sound_Button;
	public GameObject Sound_LC;
	public GameObject Sound_LF;
	// One ambient sound per theme.
	public GameObject[] SoundsAmb;

	void Awake()
	{
		myScript = this;
	}

	/// <summary>
	/// Every field and every SoundsAmb entry must hold an AudioSource.
	/// </summary>
	public void StopAllSounds()
	{
		Sound_PlayBg.GetComponent<AudioSource>().Stop();
		Sound_Button.GetComponent<AudioSource>().Stop();
		Sound_LC.GetComponent<AudioSource>().Stop();
		Sound_LF.GetComponent<AudioSource>().Stop();
		for(int i = 0; i < SoundsAmb.Length; i++)
		{
			SoundsAmb[i].GetComponent<AudioSource>().Stop();
		}
	}
}
