/*
 * These tests check the game's rules by playing scripted sessions through Play. Each test seeds
 * PlayerPrefs, steps through scenes with Do, then asserts on saved prefs, UI text, star and panel
 * scales or GameManager counters. Play's Dispose then fails the test if any script logged an
 * engine error.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the features rest on, related cases together.</summary>
public class RuleTests : Play
{
	[Fact]
	public void SavedLevelIsFoldedIntoItsTheme()
	{
		PlayerPrefs.SetInt(MyGamePrefs.SelectedMode, 1);
		// Each pair maps a saved level to the level expected inside its theme, with multiples of
		// ten staying ten, for example 23 gives 3 and 20 gives 10.
		foreach (var (saved, folded) in new[] { (5, 5), (10, 10), (11, 1), (20, 10), (23, 3), (31, 1), (40, 10) })
		{
			PlayerPrefs.SetInt(MyGamePrefs.SelectedLevel, saved);
			Application.LoadLevel("Theme2");
			Engine.Run(0.1f);
			Assert.Equal(folded, LevelManager.myScript.SelectedLevel);
			// The label keeps the saved number, while Scenes.Arrows is read at the folded level
			// minus one because it is indexed from zero.
			Assert.Equal("Level " + saved, Text("Text_LevelC"));
			Assert.Equal("Arrow : " + Scenes.Arrows[folded - 1], Text("Text_ArrowC"));
		}
	}

	[Fact]
	public void LevelUnlockOnlyRises()
	{
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 5);
		StartLevel(1, 3);
		Do("shoot Apple1", "shoot Apple2");
		// Winning level 3 while five are unlocked leaves the count at five, because only winning
		// the highest unlocked level raises it.
		Assert.Equal(5, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
		Do("GameManager.LoadScene ThemeSel", "Level5.NextTo_Upgrade", "UpgradeManager.LoadGame", "CharSelecCamera.CharacterSelected",
			"GameManager.Load_ArcadeMode", "GameManager.GameStart", "shoot Apple1", "shoot Apple2", "shoot Apple3");
		Assert.Equal(6, PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
	}

	[Fact]
	public void ThreeStarsOnlyForAPerfectRoundAndNeverLost()
	{
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 2);
		StartLevel(1, 2);
		// Shooting the ground first costs an extra arrow, so the round is not perfect and earns
		// two stars.
		Do("shoot Ground", "shoot Apple1", "shoot Apple2", "wait 3");
		Assert.Equal(2, PlayerPrefs.GetInt(MyGamePrefs.LevelStars[1]));
		Assert.Equal(0f, ScaleX(Obj("LCStar3")));
		Do("GameManager.LoadScene this", "GameManager.Load_ArcadeMode", "GameManager.GameStart", "shoot Apple1", "shoot Apple2", "wait 3");
		Assert.Equal(3, PlayerPrefs.GetInt(MyGamePrefs.LevelStars[1]));
		// The star's scale is compared to three decimal places rather than exactly.
		Assert.Equal(1f, ScaleX(Obj("LCStar3")), 3);
		Do("GameManager.LoadScene this", "GameManager.Load_ArcadeMode", "GameManager.GameStart", "shoot Ground", "shoot Apple1", "shoot Apple2", "wait 3");
		// A worse replay must not lower the three stars already saved.
		Assert.Equal(3, PlayerPrefs.GetInt(MyGamePrefs.LevelStars[1]));
	}

	[Fact]
	public void ThemesUnlockAboveTenTwentyAndThirtyLevels()
	{
		// Each row holds the unlocked level count, the theme name shown and the highest theme
		// expected to open, so 10 opens only the first and 11 opens the second.
		foreach (var (unlocked, theme, open) in new[] { (10, "Green Valley", 1), (11, "Desert Camp", 2), (21, "Snow Hills", 3), (31, "Night Forest", 4) })
		{
			PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, unlocked);
			Do("MenuManager.Load_ThemeSel 1");
			Assert.Equal(theme, Text("Text_ThemeName"));
			Assert.Equal(open, PlayerPrefs.GetInt(MyGamePrefs.SelectedTheme));
			for (int i = 2; i <= 4; i++)
			{
				Assert.Equal(i <= open ? "Select" : "Locked", Obj("Text_Select" + i).GetComponent<Text>().text);
				Assert.Equal(i <= open, Obj("Btn_Select" + i).GetComponent<Button>().enabled);
			}
			// Going back to the menu lets the next row reload theme selection with its new prefs.
			Do("ThemeSelManager.LoadMenu");
		}
	}

	[Fact]
	public void CharacterVideosCountDownToZeroAndHideTheButton()
	{
		// Passing "wait 0" as the character step stays on character selection instead of choosing
		// one.
		ToLevel(1, 1, "wait 0");
		Assert.False(Obj("VideoButton").activeSelf);
		Do("CharSelecCamera.NextButton", "wait 1");
		for (int i = 0; i < 4; i++) Do("CharSelecCamera.WatchVideoToUnlockChar");
		Assert.Equal("Watch 1 To unlock", Text("VideoText"));
		Do("CharSelecCamera.WatchVideoToUnlockChar", "CharSelecCamera.WatchVideoToUnlockChar");
		Assert.False(Obj("VideoButton").activeSelf);
		Do("CharSelecCamera.NextButton", "wait 1");
		Assert.Equal("Watch 10 To unlock", Text("VideoText"));
	}

	[Fact]
	public void TimerStopsAtZeroAndOffersTheVideoOnce()
	{
		StartLevel(2, 1);
		// Thirty-one seconds outlasts the timer, which must stop at zero and not go negative.
		Do("wait 31");
		Assert.Equal(0f, TimerScript.myScript.TimerTimeInSec);
		Assert.Equal(1f, ScaleX(Script<Tween_LF>().Panel_TimeVideo));
		Do("Tween_LF.Hide_TimeVideo", "wait 3");
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_TimeVideo));
		Assert.Equal(0f, TimerScript.myScript.TimerTimeInSec);
	}

	[Fact]
	public void FailOnlyWhenArrowsAreUsedUpAndTargetsShort()
	{
		PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 2);
		StartLevel(1, 2);
		// After two misses and one hit, arrows remain, so the arrow video panel stays hidden.
		Do("shoot Ground", "shoot Ground", "shoot Apple1");
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
		Do("shoot Apple2");
		Assert.Equal(GameManager.GameState.AtLC, GameManager.myScript.GameStateAt);
		Assert.Equal(0f, ScaleX(Script<Tween_LF>().Panel_ArrowVideo));
	}

	[Fact]
	public void ArrowsAreShotOnlyWhileTheLevelRuns()
	{
		ToLevel(1, 1);
		// Shots taken before GameStart, even after the arcade mode loads, must not count.
		Do("shoot Apple1", "GameManager.Load_ArcadeMode", "shoot Apple1");
		Assert.Equal(0, GameManager.myScript.Arrows_Shooted);
		Do("GameManager.GameStart", "shoot Apple1", "shoot Apple1");
		Assert.Equal(1, GameManager.myScript.Arrows_Shooted);
		Assert.Equal(1, GameManager.myScript.Target_Shooted);
	}
}
