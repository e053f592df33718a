/*
 * Runs one level of the shooting scene as a singleton reached through myScript. Start reads the
 * saved mode through CheckMode, which sets GameMode, shows the matching intro pop-up, places the
 * player and has LevelManager copy the level time into TimerScript. It then starts the background
 * and theme sounds and shows the saved bow. Load_ArcadeMode or Load_PracticeMode hides the pop-up
 * and sets up the HUD panels for that mode. During play, CheckAppleCount_ModeWise and
 * CheckLevelArrows compare Arrows_Shooted and Target_Shooted with LevelManager's per-level tables
 * to end the level, and LoadScene leaves through the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour 
{
	public static GameManager myScript;
	[HideInInspector] public bool Is_Mobile;
	public GameObject PlayerObj;
	/// <summary>
	/// Current phase. LevelManager.Update refreshes the HUD only while this is AtInGame, and the
	/// end-of-level paths set AtLC or AtLF.
	/// </summary>
	public GameState GameStateAt;
	public enum GameState
	{
		AtTarget,
		AtInGame,
		AtPause,
		AtLC,
		AtLF
	}
	public GameModes GameMode;
	public enum GameModes
	{
		Arcade,
		TimerAttack,
		Practice,
	}
	/// <summary>
	/// Counters that CheckLevelArrows and CheckAppleCount_ModeWise compare with
	/// LevelManager.LevelArrowCount and LevelTargetsCount for the current level.
	/// </summary>
	public int Arrows_Shooted;
	public int Target_Shooted;
	public GameObject AlphaBG;
	public GameObject PopUp_Practice;
	public GameObject PopUp_LevelTarget;
	public Text Text_ArrowC;
	public Text Text_LevelC;
	public Text Text_TargetC;
	/// <summary>
	/// Set by Load_ArcadeMode once the arcade or timer level content has been enabled.
	/// </summary>
	public bool Is_GameStarted;
	public GameObject mg_BloodEffect;
	public GameObject mg_AppleBlastEffect;

    //BOWS
    public GameObject[] Bows;
    public GameObject PracticeObj;
  
	void Awake()
	{
		// Set in Awake, before any Start runs, because Start and CheckMode go through
		// GameManager.myScript.
		myScript = this;
		// Only Android counts as mobile; every other platform, iOS included, leaves Is_Mobile
		// false.
		if(Application.platform == RuntimePlatform.Android)
		{
			Is_Mobile = true;
		}
		else
		{
			Is_Mobile = false;
		}
	}
	void Start () 
	{
		// Runs before the sound and bow setup. LevelManager.SelectedLevel is already set because
		// its Awake runs before any Start.
		CheckMode();
		if(SoundsManager.myScript != null)
		{
			// Stops every sound first, so only the background track and this scene's ambience
			// play.
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Sound_PlayBg.GetComponent<AudioSource>().Play();
			CheckThemeSound();
		}

        // The practice scene always shows the first bow and ignores the saved choice.
        if (Application.loadedLevelName == MyGamePrefs.ThemePraciceScene)
        {
            Bows[0].gameObject.SetActive(true);
        }
        else
        {         
            //SHOWING PLAYER BOWS
            for (int i = 0; i < Bows.Length; i++)
            {
                // SelectedBow is stored 1-based, so a saved 2 shows Bows[1] and hides the rest. If
                // the key is missing, GetInt gives 0, j is -1 and no bow is shown.
                int j = PlayerPrefs.GetInt(MyGamePrefs.SelectedBow) - 1;

                if (i == j)
                {
                    Bows[i].gameObject.SetActive(true);
                }
                else
                {
                    Bows[i].gameObject.SetActive(false);
                }
            }
        }

		if(AdsManager.myScript != null)
		{
			// Passes the global level number from PlayerPrefs, not LevelManager's in-theme index.
			AdsManager.myScript.IngameAd(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));
		}
	}
	public void CheckMode()
	{
		// Saved modes are 1 Arcade, 2 TimerAttack and 3 Practice. Any other value leaves GameMode
		// at its inspector value and shows no pop-up.
		switch(PlayerPrefs.GetInt(MyGamePrefs.SelectedMode))
		{
			case 1:
				GameManager.myScript.GameMode = GameModes.Arcade;
				GameManager.myScript.Show_LevelTargetPopUp();
				break;
			case 2:
				GameManager.myScript.GameMode = GameModes.TimerAttack;
				GameManager.myScript.Show_LevelTargetPopUpTimer();
				break;
			case 3:
				GameManager.myScript.GameMode = GameModes.Practice;
				GameManager.myScript.Show_PracticePopUp();
				break;

		}
		// Called for every mode; AssignTime itself skips Practice.
		LevelManager.myScript.AssignTime();
	}
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void CheckThemeSound()
	{
		// Practice shares the first theme's ambience at index 0. A scene that matches none of
		// these names plays no ambience.
		if(Application.loadedLevelName == MyGamePrefs.Theme1Scene || Application.loadedLevelName == MyGamePrefs.ThemePraciceScene)
		{
			SoundsManager.myScript.SoundsAmb[0].GetComponent<AudioSource>().Play();
		}
		if(Application.loadedLevelName == MyGamePrefs.Theme2Scene)
		{
			SoundsManager.myScript.SoundsAmb[1].GetComponent<AudioSource>().Play();
		}
		if(Application.loadedLevelName == MyGamePrefs.Theme3Scene)
		{
			SoundsManager.myScript.SoundsAmb[2].GetComponent<AudioSource>().Play();
		}
		if(Application.loadedLevelName == MyGamePrefs.Theme4Scene)
		{
			SoundsManager.myScript.SoundsAmb[3].GetComponent<AudioSource>().Play();
		}
	}
	//Game Start Method

	//---------------------------------PRACTICE CODE------------------------
	public void GameStart()
	{
		// Within this class only Hide_PracticePopUp calls this.
		GameStateAt = GameState.AtInGame;
	}
	public void Show_PracticePopUp()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		// Grows the pop-up to full scale over one second, after a 0.1 second delay, with an
		// elastic overshoot.
		iTween.ScaleTo(PopUp_Practice.gameObject,
		            iTween.Hash("x",1,
		            "y",1,
		            "time",1f,
		            "delay",0.1,
		            "easetype",iTween.EaseType.easeOutElastic
		            ));
	}
	void Hide_PracticePopUp()
	{
		// Reverses the backdrop values used when the pop-up was shown.
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		
		// A time of 0 makes the shrink immediate.
		iTween.ScaleTo(PopUp_Practice.gameObject,
		               iTween.Hash("x",0,
		            "y",0,
		            "time",0f,
		            "delay",0,
		            "easetype",iTween.EaseType.easeOutElastic
		            ));
		// Leaving this pop-up is what puts practice into AtInGame.
		GameStart();
	}

	public void Load_PracticeMode()
	{
		Hide_PracticePopUp();
		// Practice hides the timer, arrow and target panels and shows only the distance panel.
		LevelManager.myScript.Panel_Timer.gameObject.SetActive(false);
		LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(false);
		LevelManager.myScript.Panel_Target.gameObject.SetActive(false);
		LevelManager.myScript.Panel_Distace.gameObject.SetActive(true);
        PracticeObj.gameObject.SetActive(true);
        Mode_Practise.myScript.StartPracticeMode();
	}
	//---------------------------------PRACTICE CODE------------------------

	public void CheckAppleCount_ModeWise()
	{
		// Practice has no end condition here; it only moves Mode_Practise to its next distance.
		if(GameManager.myScript.GameMode == GameModes.Practice)
		{
			Mode_Practise.myScript.NextDistance();
		}
		if(GameManager.myScript.GameMode == GameModes.Arcade)
		{
			// The level is complete once hits meet or pass the level's target count. The
			// TimerAttack branch below does the same work.
			if(GameManager.myScript.Target_Shooted >= LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1])
			{
				print("Level Completed");
				GameManager.myScript.GameStateAt = GameState.AtLC;
				// Disables the PlayerCamera component on the player, then the completion panel is
				// invoked by method name one second later.
				GameManager.myScript.PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
				Tween_LC.myScript.Invoke("LC_In",1f);
				// Unlocks the next level only when this is the furthest unlocked one. Playing
				// level 5 with 5 unlocked stores 6, while replaying level 3 leaves it unchanged.
				// This uses the global level number from PlayerPrefs.
				if(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) >= PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels))
                {
					PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels,PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) + 1);
				}
			}
		}
		if(GameManager.myScript.GameMode == GameModes.TimerAttack)
		{
			if(GameManager.myScript.Target_Shooted >= LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1])
			{
				print("Level Completed");
				GameManager.myScript.PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
				GameManager.myScript.GameStateAt = GameState.AtLC;
				Tween_LC.myScript.Invoke("LC_In",1f);
				if(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) >= PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels))
                {
					PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels,PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) + 1);
				}
			}
		}
	}
	public void Show_LevelTargetPopUp()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(PopUp_LevelTarget.gameObject,
		            iTween.Hash("x",1,
		            "y",1,
		            "time",1f,
		            "delay",0.1,
		            "easetype",iTween.EaseType.easeOutElastic
		            ));
		// Moves the player to the spawn point for in-theme index SelectedLevel - 1, copying both
		// position and rotation.
		PlayerObj.transform.position = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.position;
		PlayerObj.transform.localEulerAngles = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.localEulerAngles;
		Text_ArrowC.text = "Arrow : " + LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1];
		// The title shows the global level number from PlayerPrefs, while the counts come from
		// arrays indexed by LevelManager's in-theme level.
		Text_LevelC.text = "Level " + PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel);
		Text_TargetC.text = "Target : " + LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1];
	}
	void Hide_LevelTargetPopUp()
	{

		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		
		// A time of 0 makes the shrink immediate.
		iTween.ScaleTo(PopUp_LevelTarget.gameObject,
		               iTween.Hash("x",0,
		            "y",0,
		            "time",0f,
		            "delay",0,
		            "easetype",iTween.EaseType.easeOutElastic
		            ));
	}
	public void Load_ArcadeMode()
	{
		Hide_LevelTargetPopUp();
		// TimerAttack shows the timer and target panels and turns on LevelManager.IsNeedTimer.
		// Arcade shows the arrow and target panels instead. Practice matches neither branch.
		if(GameManager.myScript.GameMode == GameModes.TimerAttack)
		{
			LevelManager.myScript.Panel_Timer.gameObject.SetActive(true);
			LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(false);
			LevelManager.myScript.Panel_Target.gameObject.SetActive(true);
			LevelManager.myScript.Panel_Distace.gameObject.SetActive(false);
			LevelManager.myScript.IsNeedTimer = true;
		}
		if(GameManager.myScript.GameMode == GameModes.Arcade)
		{
			LevelManager.myScript.Panel_Timer.gameObject.SetActive(false);
			LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(true);
			LevelManager.myScript.Panel_Target.gameObject.SetActive(true);
			LevelManager.myScript.Panel_Distace.gameObject.SetActive(false);
		}

		// Enables the level content for the current in-theme index.
		LevelManager.myScript.Levels_Arcade[LevelManager.myScript.SelectedLevel - 1].gameObject.SetActive(true);
		GameManager.myScript.Is_GameStarted = true;
	}

	public void CheckLevelArrows()
	{
		// The level fails only when all arrows are used and targets are still short. With 10
		// arrows and 5 targets, 10 shots and 4 hits fail, but 10 shots and 5 hits do not.
		if(GameManager.myScript.Arrows_Shooted >= LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1] &&
		   GameManager.myScript.Target_Shooted < LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1])
		{
			print("Level Fail Due to No Arrows");
			Tween_LF.myScript.Show_ArrowVidoe();
		}
	}

	public void ResetGame_Arrows()
	{
		// Grants 5 more arrows by raising this level's allowance in the array, so both
		// CheckLevelArrows and the HUD see the new total.
		LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1] += 5;
	}
	public void ResetGame_Time()
	{
		// Adds 15 seconds and clears TimerScript's Is_OnlyOnce flag.
		TimerScript.myScript.TimerTimeInSec += 15f;
		TimerScript.myScript.Is_OnlyOnce = false;
	}

	/// <summary>
	/// Sets the fail state, takes a screenshot, hides the Tween_LF video panels and backdrop, and
	/// starts the fail panel after 0.1 seconds.
	/// </summary>
	public void Call_LFDueToArrow()
	{
		GameStateAt = GameState.AtLF;
		ScreenCapture.myScript.TakeScreenShotNow();
		Tween_LF.myScript.Hide_ArrowVidoe();
		Tween_LF.myScript.Hide_TimeVideo();
		Tween_LF.myScript.HideAlphaBG();
		Call_LF(0.1f);
	}
	public void Call_LFCharHit()
	{
		Tween_LF.myScript.Hide_CharVideo();
		ArrowStuck.myScript.CheckCharDead();
		Tween_LF.myScript.HideAlphaBG();
	}
	public void Show_LevelTargetPopUpTimer()
	{
		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		iTween.ScaleTo(PopUp_LevelTarget.gameObject,
		            iTween.Hash("x",1,
		            "y",1,
		            "time",1f,
		            "delay",0.1,
		            "easetype",iTween.EaseType.easeOutElastic
		            ));
		PlayerObj.transform.position = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.position;
		PlayerObj.transform.localEulerAngles = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.localEulerAngles;

		// LevelTime holds whole seconds, split by integer division and remainder. For example, 95
		// becomes 1 and 35 and shows Time : 01 : 35.
		float minutes = Mathf.CeilToInt(LevelManager.myScript.LevelTime[LevelManager.myScript.SelectedLevel - 1]) / 60;
		float seconds = Mathf.CeilToInt(LevelManager.myScript.LevelTime[LevelManager.myScript.SelectedLevel - 1]) % 60;

		// In this mode the arrow text field is reused to show the time.
		Text_ArrowC.text = "Time : " + minutes.ToString("00")+" : "+seconds.ToString("00");
		Text_LevelC.text = "Level " + PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel);
		Text_TargetC.text = "Target : " + LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1];
	}

	public void Call_LF(float Delay)
	{
		// Disables the player camera, then Tween_LF runs LF_In by method name after Delay seconds.
		GameManager.myScript.PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
		Tween_LF.myScript.Invoke("LF_In",Delay);
	}


	/// <summary>
	/// Resets the time scale to 1 so the Loading scene runs at normal speed even if time was
	/// stopped. Every load then goes through the Loading scene, with LoadingManager.SceneName
	/// naming the target.
	/// </summary>
	public void LoadScene(string SceneName)
	{
		//this keyword: current Scene
		Time.timeScale = 1.0f;

		// The literal this reloads the current scene; any other value is taken as a scene name.
		if(SceneName == "this")
		{
			LoadingManager.SceneName = Application.loadedLevelName;
			Application.LoadLevel("Loading");
		}
		else
		{
			LoadingManager.SceneName = SceneName;
			Application.LoadLevel("Loading");
		}
	}
}
