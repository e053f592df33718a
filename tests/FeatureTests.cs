/*
 * Plays the game through the Play base class one feature at a time. Each test hands Do a list of
 * steps, either "Object.Method argument" calls on scene scripts or commands such as wait, shoot
 * and pinch. It then checks scene objects, PlayerPrefs keys, static script fields and Output,
 * which it searches for lines the stubs print, such as "Open URL:" and "Screenshot:". The tests
 * also set the state the others build on: the Menu scene, 1000 coins, one unlocked bow ("10000")
 * and a signed-in game service.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a feature, as a player goes through the game.</summary>
public class FeatureTests : Play
{
	[Fact]
	public void StartReachesTheMenuWithTheSplashServicesKept()
	{
		Assert.Equal("Menu", Application.loadedLevelName);
		// Per the test's name, these three come from the splash scene and must still be found
		// after the load into Menu.
		Assert.NotNull(Engine.Find("AdsManager"));
		Assert.NotNull(Engine.Find("SoundsManager"));
		Assert.NotNull(Engine.Find("SaveFaceMat"));
	}

	[Fact]
	public void MenuShowsCoinsPricesAndSlidesInAndOut()
	{
		// Positions are read after half a second of play, when the Buttons panel is expected to be
		// at rest at (0, -60).
		Do("wait 0.5");
		Assert.Equal("1000", Text("Text_TotalCoins"));
		Assert.Equal("Buy", Text("InAppText1"));
		Assert.Equal("Buy", Text("PackPrice4"));
		// With a third argument, xUnit's Assert.Equal rounds both numbers to that many decimal
		// places, so 3 accepts tween end values within about 0.0005.
		Assert.Equal(-60f, Obj("Buttons").GetComponent<RectTransform>().anchoredPosition.y, 3);
		Assert.Equal(0f, Obj("Buttons").GetComponent<RectTransform>().anchoredPosition.x, 3);
		// With every bow unlocked, the slide-out is expected to hide InAppBtn2 while InAppBtn1 and
		// InAppBtn3 stay.
		PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, "11111");
		Do("Tween_Menu.Menu_Out");
		Assert.Equal(-1500f, Obj("Buttons").GetComponent<RectTransform>().anchoredPosition.x, 3);
		Assert.False(Obj("InAppBtn2").activeSelf);
		Assert.True(Obj("InAppBtn1").activeSelf);
		Assert.True(Obj("InAppBtn3").activeSelf);
		// A tenth of a second of play, with no further slide, is enough for 40 unlocked levels to
		// hide InAppBtn1 and InAppBtn3.
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 40);
		Do("wait 0.1");
		Assert.False(Obj("InAppBtn1").activeSelf);
		Assert.False(Obj("InAppBtn3").activeSelf);
	}

	[Fact]
	public void SoundSwitchIsKeptAcrossScenes()
	{
		// The switch is flipped once, and the game then goes to ThemeSel and back. The switch must
		// still read Off with volume 0, and a second flip restores volume 1 and stores "On" under
		// the Sound key.
		Do("SoundBtn.SoundBtnAct");
		Assert.Equal(0f, AudioListener.volume);
		Do("MenuManager.Load_ThemeSel 1", "ThemeSelManager.LoadMenu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("Off", Script<SoundBtn>().Is_Sound);
		Assert.Equal(0f, AudioListener.volume);
		Do("SoundBtn.SoundBtnAct");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
	}

	[Fact]
	public void MenuPopUpsOpenAndClose()
	{
		Do("Tween_Set.Set_In");
		// Opening scales are compared to three places, but closing is expected to set scale
		// exactly 0. Panels that grow over time get a wait before their end scale is read.
		Assert.Equal(0.8f, ScaleX(Script<Tween_Set>().Panel_Store), 3);
		Do("Tween_Set.Set_Out");
		Assert.Equal(0f, ScaleX(Script<Tween_Set>().Panel_Store));
		Do("Tween_Store.Store_in", "wait 2");
		Assert.Equal(1f, ScaleX(Obj("StorePack3")), 3);
		Do("Tween_Store.Store_Out");
		Assert.Equal(0f, ScaleX(Script<Tween_Store>().Panel_Store));
		Do("Tween_Packs.Packs_In");
		Assert.True(Script<Tween_Packs>().AlphaBG.activeSelf);
		Do("Tween_Packs.Packs_Out");
		Assert.False(Script<Tween_Packs>().AlphaBG.activeSelf);
		Do("Tween_Credits.Packs_In");
		Assert.Equal(1f, ScaleX(Script<Tween_Credits>().Panel_Pack), 3);
		Assert.Equal(0.95f, Obj("AlphaBG_Credits").GetComponent<Image>().color.a, 3);
		Do("Tween_Credits.Packs_Out");
		Assert.False(Obj("AlphaBG_Credits").activeSelf);
		Do("Tween_GameMode.GameMode_In", "wait 3");
		Assert.Equal(1f, ScaleX(Obj("Mode3")), 3);
		Do("Tween_GameMode.GameMode_Out");
		Assert.Equal(0f, ScaleX(Script<Tween_GameMode>().Panel_Pack));
	}

	[Fact]
	public void ModeChoiceLeadsToThemesOrPractice()
	{
		// Mode 1 (in the carousel tests) and mode 2 both lead to ThemeSel, while mode 3 leads to
		// ThemePractice.
		Do("MenuManager.Load_ThemeSel 2");
		Assert.Equal("ThemeSel", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.SelectedMode));
		Do("ThemeSelManager.LoadMenu", "MenuManager.Load_ThemeSel 3");
		Assert.Equal("ThemePractice", Application.loadedLevelName);
	}

	[Fact]
	public void ThemeCarouselTurnsAndNamesThemesWithLocks()
	{
		Do("MenuManager.Load_ThemeSel 1");
		Assert.Equal("Green Valley", Text("Text_ThemeName"));
		Assert.Equal("Locked", Obj("Text_Select2").GetComponent<Text>().text);
		Assert.False(Obj("Btn_Select2").GetComponent<Button>().enabled);
		// One step forward turns ThemePivot to 75 degrees about y, selects theme 2, hides the
		// first select button and shows Btn_Prev fully.
		Do("ThemeSelManager.MoveToNextTheme");
		Assert.Equal("Desert Camp", Text("Text_ThemeName"));
		Assert.Equal(75f, Obj("ThemePivot").transform.localEulerAngles.y, 3);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.SelectedTheme));
		Assert.False(Obj("Btn_Select1").activeSelf);
		Assert.Equal(1f, Obj("Btn_Prev").GetComponent<CanvasGroup>().alpha);
		// Two steps back from theme 2: the second starts at the first theme and is expected to
		// stay there, with Btn_Prev hidden by alpha 0.
		Do("ThemeSelManager.MoveToPrevTheme", "ThemeSelManager.MoveToPrevTheme");
		Assert.Equal("Green Valley", Text("Text_ThemeName"));
		Assert.Equal(0f, Obj("Btn_Prev").GetComponent<CanvasGroup>().alpha);
	}

	[Fact]
	public void LevelListShowsLocksStarsAndCountsAndOpensTheBows()
	{
		// Two levels are unlocked, level 1 with 3 stars and level 2 with 2. Star keys are indexed
		// from 0, so LevelStars[1] belongs to Level2.
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 2);
		PlayerPrefs.SetInt(MyGamePrefs.LevelStars[0], 3);
		PlayerPrefs.SetInt(MyGamePrefs.LevelStars[1], 2);
		Do("MenuManager.Load_ThemeSel 1", "Levels_Theme1.LS1_In", "ThemeSelManager.ShowLevels");
		LevelDetailsManager level2 = Obj("Level2").GetComponent<LevelDetailsManager>(), level3 = Obj("Level3").GetComponent<LevelDetailsManager>();
		Assert.Equal("Arrows: 4", level2.Text_ArrowC.text);
		Assert.Equal("Targets: 2", level2.Text_TargetC.text);
		Assert.True(Obj("Level1").GetComponent<LevelStarsHandler>().im_Stars.All(s => s.enabled));
		// Stars light up in order, so 2 stars light the first two of the three images.
		Assert.Equal(new[] { true, true, false }, level2.GetComponent<LevelStarsHandler>().im_Stars.Select(s => s.enabled));
		Assert.Equal("Locked", level3.Text_BtnPlay.text);
		Assert.False(level3.BtnPlay.GetComponent<Button>().enabled);
		// The locked Level3 leaves SelectedLevel at 0 and the upgrade panel closed, while Level2
		// stores 2 and opens the panel.
		Do("Level3.NextTo_Upgrade");
		Assert.Equal(0, PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));
		Assert.Equal(0f, ScaleX(Script<Tween_Upgrade>().Panel_LS1));
		Do("Level2.NextTo_Upgrade");
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));
		Assert.Equal(1f, ScaleX(Script<Tween_Upgrade>().Panel_LS1));
	}

	[Fact]
	public void BowsAreBoughtWithCoinsOrSendToThePacks()
	{
		// Bow 5 is not bought: the packs pop-up opens and both the coins and the bow string stay
		// as they started.
		Do("MenuManager.Load_ThemeSel 1", "UpgradeManager.PuchaseCheck 5");
		Assert.True(Script<Tween_Packs>().AlphaBG.activeSelf);
		Assert.Equal(1000, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
		Assert.Equal("10000", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		// Unlckd_Bows holds one character per bow, bow n at index n - 1. Buying bow 4 turns
		// "10000" into "10010", and 1000 - 200 shows that it cost 800 coins.
		Do("UpgradeManager.PuchaseCheck 4");
		Assert.Equal("10010", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		Assert.Equal(4, PlayerPrefs.GetInt(MyGamePrefs.SelectedBow));
		Assert.Equal(200, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
		Assert.Equal("200", Text("Text_UpgradeCoins"));
		// Bow labels keep trailing spaces, so the expected texts must match them exactly. Choosing
		// the owned bow 1 costs nothing and sets bow 4 back to Available.
		Assert.Equal("Selected     ", Text("Text_BowPrice4"));
		Do("UpgradeManager.PuchaseCheck 1");
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.SelectedBow));
		Assert.Equal("Available     ", Text("Text_BowPrice4"));
		Assert.Equal(200, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
	}

	[Fact]
	public void SecondBowComesWithTheFacebookLogin()
	{
		// Bow 2 is expected to log in to Facebook, unlock index 1 ("11000"), select the bow and
		// print the native share dialog line.
		Do("MenuManager.Load_ThemeSel 1", "UpgradeManager.PuchaseCheck 2");
		Assert.True(FB.IsLoggedIn);
		Assert.Equal("11000", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.SelectedBow));
		Assert.Equal("Selected     ", Text("Text_BowPrice2"));
		Assert.Contains("Native dialog: share the Facebook reward", Output);
	}

	[Fact]
	public void ThirdBowComesAfterFiveVideos()
	{
		Do("MenuManager.Load_ThemeSel 1", "UpgradeManager.WatchVideo 1");
		// After WatchVideo 1 and three checks on bow 3, the label still asks for one video. The
		// fourth check unlocks index 2 ("10100") and selects the bow.
		for (int i = 0; i < 3; i++) Do("UpgradeManager.PuchaseCheck 3");
		Assert.Equal("Watch 1 Videos to\nUnlock the Bow", Text("Text_BowPrice3"));
		Assert.Equal("10000", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		Do("UpgradeManager.PuchaseCheck 3");
		Assert.Equal("10100", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		Assert.Equal(3, PlayerPrefs.GetInt(MyGamePrefs.SelectedBow));
		Assert.Equal("Selected     ", Text("Text_BowPrice3"));
	}

	[Fact]
	public void CharacterScreenBrowsesUnlocksAndPlays()
	{
		ToLevel(1, 1, "CharSelecCamera.NextButton");
		Do("wait 1");
		// The stub's Vector3 equality is approximate (closer than 1e-5), so the camera only needs
		// to come that close after a second.
		Assert.Equal(new Vector3(4f, 1f, -5f), Obj("CharSelecCamera").transform.position);
		Assert.Equal(-1f, ScaleX(Obj("Prev_Btn")));
		// One video, then an attempt to select: the character is still locked, four videos remain
		// and the scene stays CharacterSelection.
		Do("CharSelecCamera.WatchVideoToUnlockChar", "CharSelecCamera.CharacterSelected");
		Assert.Equal("Watch 4 To unlock", Text("VideoText"));
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		// LoadLevel only requests the load, which its summary places at the end of a frame, so a
		// short run follows. The later label shows that the video count outlived the reload.
		Application.LoadLevel("CharacterSelection");
		Engine.Run(0.1f);
		Do("CharSelecCamera.NextButton", "wait 1");
		Assert.Equal("Watch 4 To unlock", Text("VideoText"));
		// Four more videos, five with the first, unlock character 1. Selecting it loads Theme1
		// with the Mother shown and the Father hidden.
		for (int i = 0; i < 4; i++) Do("CharSelecCamera.WatchVideoToUnlockChar");
		Do("CharSelecCamera.CharacterSelected");
		Assert.Equal("Theme1", Application.loadedLevelName);
		Assert.Equal(1, MyGamePrefs.CharacterSelected);
		Assert.True(Obj("Mother").activeSelf);
		Assert.False(Obj("Father").activeSelf);
	}

	[Fact]
	public void ArcadeLevelIsShotToCompletion()
	{
		// Level 3 must be unlocked before it can be started. It shows 4 arrows and 2 targets, and
		// each hit apple uses one arrow and counts one target.
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 3);
		ToLevel(1, 3);
		Do("wait 1");
		Assert.Equal("Arrow : 4", Text("Text_ArrowC"));
		Assert.Equal("Level 3", Text("Text_LevelC"));
		Assert.Equal("Target : 2", Text("Text_TargetC"));
		Assert.Equal(1f, ScaleX(Obj("PopUp_LevelTarget")), 3);
		Do("GameManager.Load_ArcadeMode", "GameManager.GameStart", "shoot Apple1");
		Assert.Equal("Arrows : 3", Text("Text_ArrowCount"));
		Assert.Equal("Target : 1 / 2", Text("Text_TargetCount"));
		// Clearing the last target is expected to complete the level within 3 seconds. The 150
		// earned coins plus the starting 1000 give 1150, level 3 (LevelStars[2]) gets 3 stars and
		// level 4 unlocks.
		Do("shoot Apple2", "wait 3");
		Assert.Equal(GameManager.GameState.AtLC, GameManager.myScript.GameStateAt);
		Assert.Equal("Coins : 150", Text("Text_LevelScore"));
		Assert.Equal(1150, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
		Assert.Equal(3, PlayerPrefs.GetInt(MyGamePrefs.LevelStars[2]));
		Assert.Equal(4, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
		Assert.Contains(GSConfig.ACH_1, Prime31.PlayGameServices.achievements);
		// The leaderboard is expected to receive the total coins, 1150, not the level's 150.
		Assert.Equal(1150, Prime31.PlayGameServices.bestScores[GSConfig.LeaderBoardID]);
		Assert.Contains("Native dialog: rate the game", Output);
		Assert.Contains("Native dialog: share the game", Output);
		Assert.Contains("Interstitial ad: LevelComplete page, level 3", Output);
		Assert.True(Obj("Sound_LC").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void OutOfArrowsOffersTheVideoThenFails()
	{
		StartLevel(1, 1);
		// Two misses leave the video panel closed and the third opens it, so level 1 is expected
		// to start with three arrows.
		Do("shoot Ground", "shoot Ground");
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
		Do("shoot Ground");
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
		// Reward video 2 closes the panel and sets the count to 5. Five more misses reopen the
		// panel, and Call_LFDueToArrow then fails the level.
		Do("BtnAct_AdsRelated.Call_RewardVideo 2");
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
		Assert.Equal("Arrows : 5", Text("Text_ArrowCount"));
		Assert.False(Obj("AlphaBG").activeSelf);
		for (int i = 0; i < 5; i++) Do("shoot Ground");
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
		Do("GameManager.Call_LFDueToArrow", "wait 2");
		Assert.Equal(GameManager.GameState.AtLF, GameManager.myScript.GameStateAt);
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_LF), 3);
		Assert.True(Obj("Sound_LF").GetComponent<AudioSource>().isPlaying);
		// A fail is expected to take the share screenshot and show the LevelFail interstitial,
		// both seen as lines the stubs print.
		Assert.Contains("Screenshot: ShareImage.png", Output);
		Assert.Contains("Interstitial ad: LevelFail page, level 1", Output);
	}

	[Fact]
	public void TimerAttackRunsOutIntoTheTimeVideo()
	{
		ToLevel(2, 1);
		// Timer mode shows its 30-second limit in the slot that arcade mode uses for the arrow
		// count.
		Assert.Equal("Time : 00 : 30", Text("Text_ArrowC"));
		Do("GameManager.Load_ArcadeMode", "GameManager.GameStart", "wait 4.5");
		// After 4.5 seconds the clock is expected at 25. Another 26 seconds take it to 00 : 00 and
		// open the time video panel.
		Assert.Equal("00 : 25", Text("Text_Timer"));
		Do("wait 26");
		Assert.Equal("00 : 00", Text("Text_Timer"));
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_TimeVideo));
		Do("BtnAct_AdsRelated.Call_RewardVideo 3");
		// Reward video 3 is expected to leave about 14 seconds, checked to one decimal place.
		// Another 15 seconds of play run it out and reopen the panel.
		Assert.Equal(14f, TimerScript.myScript.TimerTimeInSec, 1);
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_TimeVideo));
		Do("wait 15");
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_TimeVideo));
		Do("GameManager.Call_LFDueToArrow", "wait 2");
		Assert.Equal(GameManager.GameState.AtLF, GameManager.myScript.GameStateAt);
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_LF), 3);
	}

	[Fact]
	public void HittingTheCharacterOffersTheVideoThenFails()
	{
		StartLevel(1, 1);
		// Hitting the Father opens the character video, and reward video 4 closes it and keeps the
		// game in play.
		Do("shoot Father");
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_CharVideo));
		Do("BtnAct_AdsRelated.Call_RewardVideo 4");
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_CharVideo));
		Assert.Equal(GameManager.GameState.AtInGame, GameManager.myScript.GameStateAt);
		FadeMaster._instance = null;
		// A second hit followed by Call_LFCharHit fails the level, with the video panel closed and
		// the PlayerCamera script disabled.
		Do("shoot Father", "GameManager.Call_LFCharHit", "wait 2");
		Assert.Equal(GameManager.GameState.AtLF, GameManager.myScript.GameStateAt);
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_CharVideo));
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_LF), 3);
		Assert.False(Obj("PlayerCamera").GetComponent<PlayerCamera>().enabled);
		Assert.Contains("Interstitial ad: LevelFail page, level 1", Output);
	}

	[Fact]
	public void PracticeMovesTheTargetAfterEachHit()
	{
		Do("MenuManager.Load_ThemeSel 3", "wait 1");
		Assert.Equal(1f, ScaleX(Obj("PopUp_Practice")), 3);
		Do("GameManager.Load_PracticeMode");
		Assert.Equal(0f, ScaleX(Obj("PopUp_Practice")));
		Assert.True(Obj("PracticeObj").activeSelf);
		Assert.False(Obj("Panel_ArrowCount").activeSelf);
		Assert.Equal("Distance : 10", Text("Text_Distance"));
		// The apple is held before the shot because the later checks are about the apple that was
		// hit, and a fresh apple is placed on the target when play resumes.
		GameObject apple = Obj("PracticeApple(Clone)");
		Do("shoot PracticeApple(Clone)", "wait 2");
		// The hit takes the distance from 10 to 15. The apple falls free: it is no longer
		// kinematic and has no parent.
		Assert.Equal(15, LevelManager.myScript.TargetDistance);
		Assert.False(apple.GetComponent<Rigidbody>().isKinematic);
		Assert.Null(apple.transform.parent);
		Assert.Equal(1f, ScaleX(Obj("PopUp_Practice")), 3);
		Do("GameManager.Load_PracticeMode");
		Assert.Equal("Distance : 15", Text("Text_Distance"));
		// The new target is expected at local x -10 with the next apple on it. The position check
		// uses the stub's approximate Vector3 equality.
		Assert.Equal(-10f, Obj("PracticeTarget").transform.localPosition.x, 3);
		Assert.Equal(Obj("PracticeTarget").transform.position, Obj("AppleHolder").transform.GetChild(0).position);
	}

	[Fact]
	public void PauseStopsTimeAndResumeGivesTheTapBack()
	{
		StartLevel(2, 1);
		// With timeScale 0 the stub's Time.deltaTime is 0, so the clock text must not change over
		// 3 seconds of waiting.
		Do("shoot Ground", "Tween_Paused.Paused_In");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Obj("Panel_Paused").activeSelf);
		string clock = Text("Text_Timer");
		Do("wait 3");
		Assert.Equal(clock, Text("Text_Timer"));
		Do("Tween_Paused.Paused_Out");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Obj("Panel_Paused").activeSelf);
		// The shot fired before pausing is expected not to count once play resumes.
		Assert.Equal(0, GameManager.myScript.Arrows_Shooted);
	}

	[Fact]
	public void RetryHomeLevelsAndFaceCaptureLeadBackIntoPlay()
	{
		StartLevel(1, 1);
		// Reloading the current scene resets the arrows shot to 0.
		Do("shoot Ground", "GameManager.LoadScene this");
		Assert.Equal("Theme1", Application.loadedLevelName);
		Assert.Equal(0, GameManager.myScript.Arrows_Shooted);
		// Going back to ThemeSel from a level is expected to open the level list within a second.
		Do("GameManager.LoadScene ThemeSel", "wait 1");
		Assert.Equal(1f, ScaleX(Script<Tween_LS1>().Panel_LS1));
		// Face capture reached from the level list stores CameFromFace 2, and leaving it returns
		// to Theme1. From the menu it returns to Menu instead, as the face capture test expects.
		Do("Level1.NextTo_Upgrade", "UpgradeManager.LoadFaceCapture");
		Assert.Equal("FaceCapture", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.CameFromFace));
		Do("LoadGame.ToLoadGame");
		Assert.Equal("Theme1", Application.loadedLevelName);
		Do("GameManager.LoadScene Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void GameSignInTogglesWithItsLabelAchievementsAndLeaderboard()
	{
		Assert.True(Prime31.PlayGameServices.isSignedIn());
		Assert.Equal("Sign Out", Text("Text_Sign"));
		// Authenticate signs a signed-in player out and flips the label. Showing the achievements
		// signs the player back in.
		Do("BtnAct_AdsRelated.Call_Authenticate", "wait 2");
		Assert.False(Prime31.PlayGameServices.isSignedIn());
		Assert.Equal("Sign In", Text("Text_Sign"));
		Do("BtnAct_AdsRelated.Call_AchShow", "wait 2");
		Assert.True(Prime31.PlayGameServices.isSignedIn());
		Assert.Equal("Sign Out", Text("Text_Sign"));
		Assert.Contains("Game services: achievements", Output);
		// Push_LB 70 is expected to store 70 as the best score, which Call_LbShow then prints with
		// the leaderboard id.
		Do("AdsManager.Push_LB 70", "BtnAct_AdsRelated.Call_LbShow");
		Assert.Contains("leaderboard " + GSConfig.LeaderBoardID + " best 70", Output);
	}

	[Fact]
	public void StorePurchaseUnpaidGrantsNothingPaidGrantsTheItem()
	{
		Do("BtnAct_AdsRelated.Puchase_Check 0", "BtnAct_AdsRelated.Puchase_Check 3");
		// The default of 1 lets this pass whether the key is missing or holds 1.
		Assert.Equal(1, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels, 1));
		Assert.Equal("1000", Text("Text_TotalCoins"));
		// With paid answers, product 0 unlocks all 40 levels, product 3 unlocks every bow and
		// product 1 adds 1000 coins.
		GoogleIAB.answersPaid = true;
		Do("BtnAct_AdsRelated.Puchase_Check 0", "BtnAct_AdsRelated.Puchase_Check 3", "BtnAct_AdsRelated.Puchase_Check 1");
		Assert.Equal(40, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
		Assert.Equal("11111", PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows));
		Assert.Equal("2000", Text("Text_TotalCoins"));
		Assert.False(Obj("InAppBtn3").activeSelf);
		Do("BtnAct_AdsRelated.Call_Promo");
		Assert.Matches(@"showPromo\(.*Enter Promo Code to get Coins, worth \$5\.99\)", Output);
	}

	[Fact]
	public void ShareLikeFacebookFeedbackAndMoreGames()
	{
		Do("BtnAct_AdsRelated.Call_Share", "BtnAct_AdsRelated.Call_Like", "BtnAct_AdsRelated.Call_Feedback", "BtnAct_AdsRelated.Call_MoreGames");
		Assert.Contains("Share: ", Output);
		Assert.Contains("Open URL: https://www.facebook.com/", Output);
		Assert.Contains("Feedback mail: ", Output);
		Assert.Contains("More games page", Output);
		// LoginText reads Connect while logged out and Share It once Call_FbShare has logged in
		// and posted.
		Assert.Equal("Connect", Obj("LoginText").GetComponent<TextMesh>().text);
		Do("BtnAct_AdsRelated.Call_FbShare");
		Assert.True(FB.IsLoggedIn);
		Assert.Contains("Facebook post: ", Output);
		Assert.Equal("Share It", Obj("LoginText").GetComponent<TextMesh>().text);
		Do("FBLoginButton.extClick FBConnect_Login");
		Assert.False(FB.IsLoggedIn);
		Assert.Equal("Connect", Obj("LoginText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void InterstitialAdsRunOnAndroidOnly()
	{
		Assert.Contains("Interstitial ad: Menu page, level 0", Output);
		StartLevel(1, 1);
		Assert.Contains("Interstitial ad: InGame page, level 1", Output);
		// Application.platform is a static field, so the iPhone setting holds for the reload.
		// Assert.Single then checks that the InGame ad line appears only once, from the earlier
		// Android run.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Do("GameManager.LoadScene this");
		Assert.Single(Output.Split('\n'), l => l.StartsWith("Interstitial ad: InGame page"));
	}

	[Fact]
	public void FaceCaptureZoomsSavesAndResets()
	{
		Do("MenuManager.LoadFaceCapture", "Tween_PicturePopUp.Packs_In");
		Assert.Equal(1f, ScaleX(Script<Tween_PicturePopUp>().Panel_Pack));
		GameObject face = Obj("CapturedFace");
		// A pinch of 1 gives scale 1.5 and a 0.01 turn about z. Very large pinches either way
		// clamp the scale to 3 and 0.5.
		Do("pinch 1");
		Assert.Equal(1.5f, ScaleX(face), 3);
		Assert.Equal(0.01f, face.transform.localEulerAngles.z, 3);
		Do("pinch 100");
		Assert.Equal(3f, ScaleX(face), 3);
		Do("pinch -1000");
		Assert.Equal(0.5f, ScaleX(face), 3);
		Do("SaveFaceMat.SaveFaceMatToGame");
		// Saving copies the face's first material colour into the game material, and only red is
		// compared here.
		Assert.Equal(face.GetComponent<MeshRenderer>().materials[0].color.r, SaveFaceMat.myScript.FaceMatForGame.color.r);
		Do("SaveFaceMat.ResetValues");
		Assert.Equal(Vector3.one, face.transform.localScale);
		Assert.Equal(Vector3.zero, face.transform.localEulerAngles);
		Do("LoadGame.ToLoadGame");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void StoryBoardSlidesAndSkips()
	{
		StoryBoard story = Script<StoryBoard>();
		Assert.Equal("Story1", story.mainImage.sprite.name);
		// The board moves from Story1 to Story2 within 3 seconds. After 10 more the main image is
		// expected to be switched off, and skipping turns off the whole canvas.
		Do("wait 3");
		Assert.Equal("Story2", story.mainImage.sprite.name);
		Do("wait 10");
		Assert.False(story.mainImage.enabled);
		Do("StoryBoard.SkipStoryBoard");
		Assert.False(story.boardCanvas.enabled);
	}

	[Fact]
	public void LevelDecorationsMoveAndApplesAreSetFree()
	{
		// Character 0 is expected to use the Char1Apples set as the level's apples.
		MyGamePrefs.CharacterSelected = 0;
		StartLevel(1, 1);
		Do("wait 3");
		Assert.Equal(10f, Obj("Vehicle").transform.position.x, 3);
		Assert.Null(Engine.Find("FloatingText"));
		// This is integer division: with the stub's default width of 1280, 1280 / 50 = 25.6 is cut
		// down to 25.
		Assert.Equal(Screen.width / 50, Obj("ScoreText").GetComponent<GUIText>().fontSize);
		Assert.Same(LevelApples.myScript.Char1Apples, LevelApples.myScript.Apples);
		// Hitting the Father and then Apple1 frees FatherApple, which is no longer kinematic and
		// has no parent, and a "+1" text appears.
		Do("shoot Father", "shoot Apple1");
		Assert.False(Obj("FatherApple").GetComponent<Rigidbody>().isKinematic);
		Assert.Null(Obj("FatherApple").transform.parent);
		Assert.Equal("+1", Engine.Find("MainText(Clone)").GetComponent<GUIText>().text);
	}
}
