/*
 * Handles the Facebook button: Awake subscribes OnLoginClicked to FBLoginButton.LoginEvent and
 * OnDestroy removes it. A click while logged out starts FB.Login with OnLoggedIn as callback;
 * while logged in it logs out. Either way, LoggedInEvent listeners learn the new state.
 */
using UnityEngine;

/// <summary>
/// Answers the Facebook button: logs in or out, tells the buttons through LoggedInEvent, and posts
/// the shares.
/// </summary>
public class FBMainMenu : MonoBehaviour
{
	public static bool IsFBPopupOpened;
	public static bool IsShareOnLoggedIn;
	public static bool OpenPopupOnLoggedIn;
	public static bool ShoouldShowScores;
	public static FBMainMenu Instance;

	public delegate void LoggedIn(bool isLoggedIn);
	public static event LoggedIn LoggedInEvent;

	void Awake()
	{
		Instance = this;
		FBLoginButton.LoginEvent += OnLoginClicked;
	}

	void OnDestroy()
	{
		FBLoginButton.LoginEvent -= OnLoginClicked;
	}

	void OnLoginClicked()
	{
		if(!FB.IsLoggedIn)
		{
			FB.Login("public_profile,email", OnLoggedIn);
		}
		else
		{
			FB.LogOut();
			if(LoggedInEvent != null)
				LoggedInEvent(false);
		}
	}

	void OnLoggedIn(bool isLoggedIn)
	{
		if(LoggedInEvent != null)
			LoggedInEvent(isLoggedIn);
		if(IsShareOnLoggedIn)
		{
			// The flag is cleared before sharing, so one request posts once.
			IsShareOnLoggedIn = false;
			ShareLevelComplete();
		}
	}

	public void ShareLevelComplete()
	{
		FB.Feed("I just cleared level " + PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) + " with my bow! Can you beat it?");
	}

	public void InviteShare()
	{
		FB.AppRequest("Come and shoot some apples with me!");
	}
}
