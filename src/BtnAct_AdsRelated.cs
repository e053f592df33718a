/*
 * Button handlers that forward UI clicks to other services: sign-in, sharing, more games,
 * feedback, achievements, leaderboard, promo code, in-app purchase, Facebook login and rewarded
 * video. Awake stores the instance in a static field. The handlers keep no state of their own and
 * call other singletons directly.
 */
using UnityEngine;

public class BtnAct_AdsRelated : MonoBehaviour {
	
	public static BtnAct_AdsRelated myScript;
	
	    void Awake()
	{
		myScript = this;
	}
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	/// <summary>
	/// Works as a toggle. A signed-in player is signed out after ShowAchievementsOnSignIn is set to
	/// false; otherwise the flag is set to true and authentication starts.
	/// </summary>
	public void Call_Authenticate()
	{
		if (Prime31.PlayGameServices.isSignedIn())
		{
			GameConfigs2015.ShowAchievementsOnSignIn = false;
			Prime31.PlayGameServices.signOut();
		}
		else
		{
			GameConfigs2015.ShowAchievementsOnSignIn = true;
			Prime31.PlayGameServices.authenticate();
		}
	}

	public void Call_Share()
	{		
		gameConfigs.mee.ShareNativePopup(gameConfigs.mee.shareIconLink , gameConfigs.mee.gameName , "Play Apple Shooter 2017 now with your friends");
	}
	
	public void Call_MoreGames()
	{		
		GameConfigs2015.moreGames ();
		print ("MG Here");
	}

	public void Call_Like()
	{		
		Application.OpenURL("https://www.facebook.com/example-studio/");
		print ("Like Here");
	}
	
	public void Call_FbShare()
	{
		FBLoginButton.Obj.extClick("shareOnly");
		print("Fb Share Here");
	}
	
	public void Call_Feedback()
	{
		gameConfigs.mee.sendGmailFeebBack("Feedback Apple Shooter 2017","");
		print("Feed Back Here");
	}
	
	public  void Call_AchShow()
	{

		AdsManager.ShowAchievements ();

	}
	
	public void Call_LbShow()
	{
		AdsManager.ShowLeaderBoard ();
	}

	public void Call_Promo()
	{		
		// When the string saved under the fourth SKU key is non-empty, it is put into the promo
		// text as the price. Otherwise the fixed "$5.99" text is shown.
		if(!string.IsNullOrEmpty(PlayerPrefs.GetString(InAppPurchaseManager.allSkus[3])))
		{
			AdsManager.myScript.ShowPromoPopup("Enter Promo Code to get Coins, worth " + PlayerPrefs.GetString(InAppPurchaseManager.allSkus[3]));
		}
		else
		{
			AdsManager.myScript.ShowPromoPopup("Enter Promo Code to get Coins, worth $5.99");
		}
	}
	
	public void Puchase_Check(int SkuIndex)
	{
		// SkuIndex indexes allSkus directly, so it must be within that array's range.
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[SkuIndex]);
	}
	
	public void Call_FBWithOutId()
	{
		FB.Login ("public_profile,email",null);
	}

	public void Call_RewardVideo(int VideoType)
	{

		if(Tween_LF.myScript != null)
		{
		}

		// The type is stored on the ad script before ShowRewardBasedVideo is called, so the
		// selection is already in place when the video is shown.
		GoogleMobileAdsDemoScript.myScript.SelectedRewardVideoType = VideoType;
		GoogleMobileAdsDemoScript.myScript.ShowRewardBasedVideo();
	}
}
