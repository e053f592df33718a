/*
 * A Facebook button whose inspector flags decide what a click does: log in, share a level
 * completion, invite-share or ask for lives. Clicks come from OnMouseDown or extClick and run
 * AfterClick after half a second. When logged out, it sets FBMainMenu flags for after login and
 * raises LoginEvent; when logged in, it calls FBMainMenu directly. While enabled, it listens to
 * FBMainMenu.LoggedInEvent to relabel itself and hide once connected.
 */
using Facebook.Unity;
using UnityEngine;

public class FBLoginButton : MonoBehaviour
{
    public delegate void Login();
    public static event Login LoginEvent;

    public TextMesh LoginText;
	public GameObject[] RefBtn;
	public bool IsAskForLives, IsShare, IsBeatShare, IsFactShare, ShouldBeActive;
	public bool InviteFbShare, InviteOnly;

	public bool ShowFriendsOnLoggedIn;
	
    public static FBLoginButton Obj;
    void Awake() {
        Obj = this;
    }

    void Start()
    {
		LoggedInEventHandler (FB.IsLoggedIn);
    }

	void openLvlselection()
	{

		if(PlusButtonsAPIExample.mee)
		{
		}

	}
	
	/// <summary>
	/// Only "shareOnly" and "FBConnect_Login" do anything, setting IsShare to true or false before
	/// the delayed AfterClick. Any other string, including the default, is ignored.
	/// </summary>
	public void extClick(string clickType="aa")
	{
		if(clickType == "shareOnly")
		{
			IsShare=true;
			
			Invoke("AfterClick",0.5f);
		}
		else if(clickType == "FBConnect_Login")
		{
			IsShare=false;
			
			Invoke("AfterClick",0.5f);
		}
		
	}

	void AfterClick()
	{
		// Nothing runs while the Facebook popup is open, whether or not the player is logged in.
		if(FBMainMenu.IsFBPopupOpened)
		{
			return;
		}


		Debug.Log(" fb : " + FB.IsLoggedIn);
		if (!FB.IsLoggedIn)
		{
			// These flags record on FBMainMenu what to do once login succeeds. LoginEvent is
			// raised only if something has subscribed to it.
			if(IsShare)
			{
				FBMainMenu.IsShareOnLoggedIn=true;
			}
			
			if(IsAskForLives)
			{
				FBMainMenu.OpenPopupOnLoggedIn=true;
			}
			
			
			if(ShowFriendsOnLoggedIn)
			{
				FBMainMenu.ShoouldShowScores=true;
			}

			if(LoginEvent != null)
				LoginEvent();
			
		}

		else
		{

			//logged in

			if(IsAskForLives)
			{
				if(FBMainMenu.IsFBPopupOpened)
				{
					return;
				}
			}
			else if(IsShare)
			{

				if(!InviteFbShare)
				{
					//share

					if(!IsBeatShare && !IsFactShare)
					{
						FBMainMenu.Instance.ShareLevelComplete();
					}
					
					else if(IsBeatShare)
					{
						
					}
					else if(IsFactShare)
					{
						
					}


					Debug.Log("sharing..");

				}
				else
				{

					//invite share
					Debug.Log("invitesharing..");
					FBMainMenu.Instance.InviteShare();

				}
				
			}
			else if(!InviteOnly)
			{

				// This branch is reached when logged in with neither lives nor share selected;
				// LoginEvent is raised again unless InviteOnly is set.
				if(LoginEvent != null)
					LoginEvent();
			}

		}

		
	}
	
	
	void OnMouseDown()
	{
		if (!gameConfigs.IsSubscribePopupOpened)
		{
			// The punch lasts the same 0.5 s as the AfterClick delay.
			iTween.PunchScale(gameObject, iTween.Hash("x", 0.2, "y", 0.2, "time", 0.5));
			
			Invoke("AfterClick", 0.5f);
		}
	}	
	
	
	
	
	void OnEnable() 
	{
        FBMainMenu.LoggedInEvent += LoggedInEventHandler;
		
		
	}
	
	
	void OnDisable() 
	{
        FBMainMenu.LoggedInEvent -= LoggedInEventHandler;
	}

	void OnDestroy()
	{
		// Unsubscribing again here does no harm, because removing a handler that is not attached
		// leaves a C# event unchanged.
		FBMainMenu.LoggedInEvent -= LoggedInEventHandler;
	}
	 
	
    private void LoggedInEventHandler(bool isLoggedIn)
    {
		if (!LoginText) return;
		
		
		if (isLoggedIn) 
		{	
			if(IsAskForLives)
			{
				LoginText.text = "Get Lives";
			}
			else if(IsShare)
			{
				LoginText.text = "Share It";
			}
			else
			{
				LoginText.text = "Disconnect";
			}
			// Once logged in, the button hides unless ShouldBeActive is set. A button with RefBtn
			// entries on the "Menu" scene stays visible.
			if (gameObject.activeInHierarchy && !ShouldBeActive) 
			{
				
				if(RefBtn.Length > 0 && Application.loadedLevelName == "Menu") return;
				gameObject.SetActive(false);
			}
		}
		
		else
		{
			// When logged out, share buttons keep their label, and lives buttons read "Get Lives"
			// in both states.
			if(!IsShare)
			LoginText.text = "Connect";
			
			if(IsAskForLives)
			{
				LoginText.text = "Get Lives";
			}
		}
    }
}
