// Plain stand-ins for services that cannot be had here, written from the scripts' calls. Each keeps
// the state the game asks for and prints what it did:
// - Prime31.PlayGameServices: game sign-in, leaderboard and achievements.
// - GoogleIAB: store billing. It answers unpaid (purchase failed); only a test's own call may make
//   it answer paid.
// - FB: Facebook sign-in and posts.
// - GoogleMobileAds.Api.RewardBasedVideoAd: the ad network's rewarded video; a shown video plays
//   to the end and rewards.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public static class PlayGameServices
	{
		static bool signedIn;
		internal static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
		internal static readonly HashSet<string> achievements = new HashSet<string>();

		public static bool isSignedIn() { return signedIn; }

		public static void authenticate()
		{
			signedIn = true;
			Console.WriteLine("Game services: signed in");
			if (GameConfigs2015.ShowAchievementsOnSignIn) showAchievements();
			if (GameConfigs2015.ShowLeaderBoardsOnSignIn) showLeaderboard(null);
		}

		public static void signOut()
		{
			signedIn = false;
			Console.WriteLine("Game services: signed out");
		}

		/// <summary>Keeps the best score per board.</summary>
		public static void submitScore(string leaderboardId, long score)
		{
			bestScores.TryGetValue(leaderboardId, out long best);
			bestScores[leaderboardId] = Math.Max(best, score);
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (achievements.Add(achievementId)) Console.WriteLine("Game services: achievement unlocked " + achievementId);
		}

		public static void showAchievements() { Console.WriteLine("Game services: achievements [" + string.Join(", ", achievements.OrderBy(a => a)) + "]"); }

		/// <summary>Prints the board and its best score, if any (every board with a score when the id is null).</summary>
		public static void showLeaderboard(string leaderboardId)
		{
			foreach (string board in leaderboardId == null ? bestScores.Keys.ToArray() : new[] { leaderboardId })
				Console.WriteLine("Game services: leaderboard " + board + (bestScores.TryGetValue(board, out long best) ? " best " + best : " (no score yet)"));
		}

		internal static void Reset() { signedIn = false; bestScores.Clear(); achievements.Clear(); }
	}
}

public static class GoogleIAB
{
	public static event Action<string, string> purchaseFailedEvent;
	public static event Action<string> purchaseSucceededEvent;
	/// <summary>Only a test's own call sets this; nothing in the game or the example does.</summary>
	internal static bool answersPaid;

	public static void purchaseProduct(string sku)
	{
		Console.WriteLine("Store: purchase " + sku + (answersPaid ? " paid" : " not paid"));
		if (answersPaid) purchaseSucceededEvent?.Invoke(sku);
		else purchaseFailedEvent?.Invoke(sku, "not paid");
	}
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Login(string scope, Action<bool> callback)
	{
		IsLoggedIn = true;
		Console.WriteLine("Facebook: logged in (" + scope + ")");
		callback?.Invoke(true);
	}

	public static void LogOut()
	{
		IsLoggedIn = false;
		Console.WriteLine("Facebook: logged out");
	}

	public static void Feed(string text) { Console.WriteLine("Facebook post: " + text); }
	public static void AppRequest(string message) { Console.WriteLine("Facebook invite: " + message); }

	internal static void Reset() { IsLoggedIn = false; }
}

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		public event EventHandler OnAdRewarded;

		public void Show()
		{
			Console.WriteLine("Rewarded video: watched to the end");
			OnAdRewarded?.Invoke(this, EventArgs.Empty);
		}
	}
}
