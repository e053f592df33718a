using UnityEngine;

/// <summary>
/// Tween_Paused will handle all Iactions related to showing the selection of Paused screen mannualy in the Paused manu
/// </summary>

public class Tween_Paused : MonoBehaviour
{
	public static Tween_Paused myScript;
	// This is the Panel Paused Object which should be assigned in  the inspector
	public GameObject Panel_Paused;
	// This is the alpha Object which should be assigned in  the inspector
	public GameObject AlphaBG;
	
	void Awake()
	{
		myScript = this;
	}
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void Paused_In()
	{
		// With a time scale of zero, time-scaled motion stops while the pause panel is shown.
		Time.timeScale=0;
		Panel_Paused.gameObject.SetActive(true);
		AlphaBG.gameObject.SetActive(true);
	}
	// This method is used to hide the Paused screen.
	public void Paused_Out()
	{
		print("reached");
		Time.timeScale=1;
		// Each resume takes one away from the shot count kept by GameManager.
		GameManager.myScript.Arrows_Shooted--;
		Panel_Paused.gameObject.SetActive(false);
		AlphaBG.gameObject.SetActive(false);
	}
}
