/*
 * Holds the per-level tables for one theme scene, all indexed by SelectedLevel - 1, and keeps the
 * arrow and target HUD text current during play. GameManager reads these tables for pop-ups and
 * for win and fail checks, and AssignTime copies the level's time into TimerScript.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelManager : MonoBehaviour 
{
	public static LevelManager myScript;

    public bool IsTest;
	public int SelectedLevel;

	public GameObject[] Levels_Arcade;
	public GameObject[] LevelPos_Arcade;

	public int[] LevelTargetsCount;
	public int[] LevelArrowCount;
	public int[] LevelTime;
	public int[] _iLevelScore;


	public int TargetDistance ;

	[HideInInspector] public int[] CurrentTargetCount;
	public int CurrentArrowCount;
	public Text Text_ArrowCount;
	public Text Text_TargetCount;
	public Text Text_Distance;

	public GameObject Panel_Timer;
	public GameObject Panel_ArrowCount;
	public GameObject Panel_Target;
	public GameObject Panel_Distace;
    public bool IsNeedTimer;

	void Awake()
	{
		myScript = this;

        // With IsTest on, SelectedLevel keeps its inspector value instead of the saved one.
        if (IsTest)
        {
            
        }
        else
        {
            SelectedLevel = PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel); 
            // Maps the global level number to an index within its theme of ten. For example, 23
            // becomes 3 and 10 stays 10, while numbers outside 1 to 40 are left as they are.
            if (SelectedLevel > 10 && SelectedLevel <= 20)
            {
                SelectedLevel -= 10;
            }
            else if (SelectedLevel > 20 && SelectedLevel <= 30)
            {
                SelectedLevel -= 20;
            }
            else if(SelectedLevel > 30 && SelectedLevel <= 40)
            {
                SelectedLevel -= 30;
            }            
        }

      
	}

    void Start()
    {

    }
	public void AssignTime () 
	{
		if(GameManager.myScript.GameMode != GameManager.GameModes.Practice)
		{
			// Practice keeps whatever time TimerScript already has.
			TimerScript.myScript.TimerTimeInSec = LevelTime[LevelManager.myScript.SelectedLevel - 1];
		}
	}
	void Update ()
	{
        // The text is refreshed every frame, but only while in game, so it holds its last value
        // during pop-ups, pause and end states.
        if (GameManager.myScript.GameStateAt == GameManager.GameState.AtInGame)
        {
            if (GameManager.myScript.GameMode == GameManager.GameModes.Arcade)
            {
                // Remaining arrows are the allowance minus shots, so 10 allowed and 3 shot shows
                // 7. ResetGame_Arrows raises this allowance.
                CurrentArrowCount = LevelArrowCount[SelectedLevel - 1] - GameManager.myScript.Arrows_Shooted;
                Text_ArrowCount.text = "Arrows : " + CurrentArrowCount;
                Text_TargetCount.text = "Target : " + GameManager.myScript.Target_Shooted + " / " + LevelTargetsCount[SelectedLevel - 1];
            }
            if (GameManager.myScript.GameMode == GameManager.GameModes.TimerAttack)
            {
                // Timer and practice modes pin the count at 1 instead of counting down.
                CurrentArrowCount = 1;
                Text_TargetCount.text = "Target : " + GameManager.myScript.Target_Shooted + " / " + LevelTargetsCount[SelectedLevel - 1];
            }
            if (GameManager.myScript.GameMode == GameManager.GameModes.Practice)
            {
                CurrentArrowCount = 1;
            }
        }
	}
}
