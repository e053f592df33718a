using System.Linq;

/// <summary>
/// PlayerPrefs keys and scene names shared by the scripts, and the character picked on the
/// character screen.
/// </summary>
public static class MyGamePrefs
{
	public const string SelectedBow = "SelectedBow";
	public const string SelectedLevel = "SelectedLevel";
	public const string SelectedMode = "SelectedMode";
	public const string SelectedTheme = "SelectedTheme";
	public const string Unlckd_Levels = "Unlckd_Levels";
	public const string Unlckd_Bows = "Unlckd_Bows";
	public const string TotalCoins = "TotalCoins";
	public const string CameFromFace = "CameFromFace";
	public const string FacePicStatus = "FacePicStatus";
	public const string Is_Rated = "Is_Rated";
	public const string Is_Shared = "Is_Shared";

	public const string Theme1Scene = "Theme1";
	public const string Theme2Scene = "Theme2";
	public const string Theme3Scene = "Theme3";
	public const string Theme4Scene = "Theme4";
	public const string ThemePraciceScene = "ThemePractice";

	// One star key per level, indexed by level number - 1.
	public static readonly string[] LevelStars = Enumerable.Range(1, 40).Select(i => "LevelStars" + i).ToArray();

	// 0..3: father, mother, grandpa, grandma. Set on the character screen, read by LevelApples.
	public static int CharacterSelected;
}
