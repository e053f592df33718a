// Plain stand-ins for the maker's ad and promotion framework (gameConfigs, GameConfigs2015,
// PlusButtonsAPIExample) and for the phone's native dialogs (NativePopUp), written from the
// scripts' calls: they print the interstitial, share, feedback, rate or dialog they would show.
using System;
using System.Collections.Generic;
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "Menu", INGAME_page = "InGame", LEVELCOMPLETE_page = "LevelComplete", LEVELFAIL_page = "LevelFail";
	public static float LcAdDelay = 1f, LfAdDelay = 1f;
	public static bool IsSubscribePopupOpened;
	public string gameName;
	public string shareIconLink;

	void Awake() { mee = this; }

	public void runActions(string page, int level) { print("Interstitial ad: " + page + " page, level " + level); }
	public void ShareNativePopup(string link, string name, string text) { print("Share: " + name + " - " + text + " " + link); }
	public void sendGmailFeebBack(string subject, string body) { print("Feedback mail: " + subject + " " + body); }
}

public static class GameConfigs2015
{
	public static bool ShowAchievementsOnSignIn, ShowLeaderBoardsOnSignIn;
	public static bool CSignIn { get { return Prime31.PlayGameServices.isSignedIn(); } }
	public static List<int> RateLevels_ex = new List<int> { 3, 8, 15 };
	public static List<int> ShareLevels_ex = new List<int> { 3, 12, 20 };
	public static void moreGames() { Console.WriteLine("More games page"); }
}

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;
}

public class NativePopUp : MonoBehaviour
{
	public static NativePopUp myScript;

	void Awake() { myScript = this; }

	public void Show_Rate1() { print("Native dialog: rate the game"); }
	public void Show_Share() { print("Native dialog: share the game"); }
	public void Show_FBRewardShare() { print("Native dialog: share the Facebook reward"); }
}
