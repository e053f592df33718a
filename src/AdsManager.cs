using UnityEngine;

public class AdsManager : MonoBehaviour {

	private int LevelCount;
	
	public static AdsManager myScript;

	void Awake()
	{
		myScript = this;
		DontDestroyOnLoad (gameObject);
	}
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	public void Call_MenuAdStuff(int CurrentLevel)
	{
	}

	public void MenuAd(int CurrentLevel)
	{

		if (Application.platform == RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;

			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions (gameConfigs.MENU_page, CurrentLevel);
			}
		}
	}
	public void IngameAd (int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;

			if(gameConfigs.mee)
			{
				gameConfigs.mee.runActions (gameConfigs.INGAME_page, CurrentLevel);
			}
		}
	}

	public void LevelCompAd (int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;
			Invoke ("LC_WITH_DELAY", gameConfigs.LcAdDelay + 1);
		}
	}
	public void LevelFailAd (int CurrentLevel)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			LevelCount = CurrentLevel;
			Invoke ("LF_WITH_DELAY", gameConfigs.LfAdDelay + 0.25f);
		}
	}

	public void LC_WITH_DELAY ()
	{
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, LevelCount);
		}
	}
	
	public void LF_WITH_DELAY ()
	{	
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page,LevelCount);
		}	
	}


	public void PushLeaderBoardScore(long score)
	{
		Prime31.PlayGameServices.submitScore (GSConfig.LeaderBoardID, score);
	}


	/// <summary>
	///Authentication
	/// </summary>
	public void Call_GPAuthenticate()
	{
		if (Prime31.PlayGameServices.isSignedIn())
		{
			GameConfigs2015.ShowAchievementsOnSignIn = false;
		}
		else
		{	
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			Prime31.PlayGameServices.authenticate();
		}
	}

	public void GP_Authentication()
	{
		if(!PlayerPrefs.HasKey("PlayingForFirstTime"))
		{
			Prime31.PlayGameServices.authenticate();
			PlayerPrefs.SetInt("PlayingForFirstTime",1);
		}
	}

	public static void ShowAchievements()
	{
		if(Prime31.PlayGameServices.isSignedIn())
		{
			GameConfigs2015.ShowAchievementsOnSignIn = false;
			Prime31.PlayGameServices.showAchievements();
		}
		else
		{
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			Prime31.PlayGameServices.authenticate();
		}
	}
	public static void ShowLeaderBoard()
	{
		
		if(Prime31.PlayGameServices.isSignedIn())
		{
			GameConfigs2015.ShowLeaderBoardsOnSignIn = false;
			Prime31.PlayGameServices.showLeaderboard(GSConfig.LeaderBoardID);			
		}
		else
		{
			GameConfigs2015.ShowLeaderBoardsOnSignIn = true;
			Prime31.PlayGameServices.authenticate();

		}
		
	}

	public static void ShowGPlusBtn()
	{
	}
	public static void HideGPlusBtn()
	{
	}

	/// <summary>
	/// In app packs
	/// </summary>
	public void InAppPacks_Succes(int CoinsCount)
	{
		PlayerPrefs.SetInt (MyGamePrefs.TotalCoins, PlayerPrefs.GetInt (MyGamePrefs.TotalCoins) + CoinsCount);	
	}

	public void UnlockAll_Levels()
	{
		PlayerPrefs.SetInt (MyGamePrefs.Unlckd_Levels, 40);
	}

	public void UnlockAll_Guns()
	{
		PlayerPrefs.SetString (MyGamePrefs.Unlckd_Bows, "11111");
	}

	public void UnlockAll_GunsnLevels()
	{
		PlayerPrefs.SetString (MyGamePrefs.Unlckd_Bows, "11111");
		PlayerPrefs.SetInt (MyGamePrefs.Unlckd_Levels, 40);
	}
	
	public void CheckAch()
	{
		AchievementUnlocker.myScript.CheckAch_Unlock ();
	}
	
	public void Push_LB(int Value)
	{
		Prime31.PlayGameServices.submitScore (GSConfig.LeaderBoardID, Value);
		print ("Score Push Here");
	}

	
	public void CheckRate(int CurrentLevel,float Delay)
	{
		if(!PlayerPrefs.HasKey(MyGamePrefs.Is_Rated))
		{			
			for(int i=0;i<GameConfigs2015.RateLevels_ex.Count;i++)
			{
				if(GameConfigs2015.RateLevels_ex[i] == CurrentLevel)
				{
					Invoke("CallRateAfterDelay",Delay);
				}
			}
		}
		else
		{
		}
	}
	
	public void CheckShare(int CurrentLevel,float Delay)
	{
		
		if(!PlayerPrefs.HasKey(MyGamePrefs.Is_Shared))
		{			
			for(int i=0;i<GameConfigs2015.ShareLevels_ex.Count;i++)
			{
				
				if(GameConfigs2015.ShareLevels_ex[i] == CurrentLevel)
				{
					Invoke("CallShareAfterDelay",Delay);
				}
			}
		}
		else
		{
		}
	}
	
	void CallRateAfterDelay()
	{
		if(!PlayerPrefs.HasKey(MyGamePrefs.Is_Rated))
		{			
			NativePopUp.myScript.Show_Rate1();
		}
		
	}
	
	void CallShareAfterDelay()
	{
		if(!PlayerPrefs.HasKey(MyGamePrefs.Is_Shared))
		{
			NativePopUp.myScript.Show_Share();
		}		
	}


	public void ShowPromoPopup(string Description)
	{
		Debug.Log("Showing Rate popup");
		
		#if (UNITY_ANDROID )  && !UNITY_EDITOR
		
		using (AndroidJavaClass EplisorJavaPluginClass  = new AndroidJavaClass("com.timuz.moregames.webViewClass")){
			EplisorJavaPluginClass.CallStatic ("showPromo", "" + gameConfigs.mee.gameName, "GameConfigs2015","OnPromoCodeCallFromNative",Description);
		}
		
		#endif
	}


	public void ShowToast(string message)
	{
		Debug.Log("Showing Rate popup");
		
		#if (UNITY_ANDROID )  && !UNITY_EDITOR
		
		using (AndroidJavaClass EplisorJavaPluginClass  = new AndroidJavaClass("com.timuz.moregames.webViewClass")){
			EplisorJavaPluginClass.CallStatic ("showToastMessage",message);
		}
		
		#endif
	}

}
