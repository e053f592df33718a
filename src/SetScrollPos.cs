using UnityEngine;

/// <summary>
/// This class will help us to scroll the background images on the runtime in the game scene 
/// </summary>

public class SetScrollPos : MonoBehaviour
{
	// This is the float valur of mi\ultiplier value  , this value is added to handle the perspective view in the game screen
	public float Multipliyvalue;
	// This is the main camera current level indecator.
	[HideInInspector]
	public int CurrentLevel;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Moves the background along x to match the level within its group of ten.
	/// </summary>
	public void SetPos()
	{
        // This portion of code is to cal the current level of the main camera based on the unlockable currents.
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=10)
		{
			// Levels 1–10, 11–20 and 21–30 map to 1–10 within their group; levels above 30 are
			// only shifted by 30, so 45 gives 15.
			CurrentLevel = PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels);
		}
		else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=20)
		{
			CurrentLevel = PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)-10;
		}
		else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=30)
		{
			CurrentLevel = PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)-20;
		}
		else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>30)
		{
			CurrentLevel = PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)-30;
		}
		// This portion of code is to update the current  value based on the level count  and the multiplier value
		// We are also checking in the sequenece.
		if(CurrentLevel>2)
		{
		// Levels 1 and 2 leave the position as it is; level 5 with a multiplier of 100 gives x =
		// -300.
		gameObject.transform.localPosition = new Vector3(-(Multipliyvalue * (CurrentLevel-2)),gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		}
		
	}
}
