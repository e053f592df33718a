using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows the rewarded video; its reward goes by SelectedRewardVideoType: 1 bow 3, 2 five more
/// arrows, 3 fifteen more seconds, 4 play on after the character was hit, 6 a character video.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static GoogleMobileAdsDemoScript myScript;
	public int SelectedRewardVideoType;

	void Awake()
	{
		myScript = this;
		RewardBasedVideoAd.Instance.OnAdRewarded += HandleRewardBasedVideoRewarded;
	}

	void OnDestroy()
	{
		RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
	}

	public void ShowRewardBasedVideo()
	{
		RewardBasedVideoAd.Instance.Show();
	}

	void HandleRewardBasedVideoRewarded(object sender, EventArgs args)
	{
		switch(SelectedRewardVideoType)
		{
			case 1:
				UpgradeManager.myScript.watchSuccess();
				break;
			case 2:
				GameManager.myScript.ResetGame_Arrows();
				Tween_LF.myScript.Hide_ArrowVidoe();
				Tween_LF.myScript.HideAlphaBG();
				break;
			case 3:
				GameManager.myScript.ResetGame_Time();
				Tween_LF.myScript.Hide_TimeVideo();
				Tween_LF.myScript.HideAlphaBG();
				break;
			case 4:
				Tween_LF.myScript.Hide_CharVideo();
				Tween_LF.myScript.HideAlphaBG();
				break;
			case 6:
				CharSelecCamera.Instance.UnlockChar();
				break;
		}
	}
}
