using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A player's session through the example's scenes; fails the test when a script threw.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Player.Start(null);
	}

	public void Dispose()
	{
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Empty(Engine.Errors);
	}

	/// <summary>What the game printed so far.</summary>
	protected string Output { get { return output.ToString(); } }

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines) Player.Do(line);
	}

	protected static GameObject Obj(string name) { return Engine.Find(name) ?? Engine.Objects.First(o => o.name == name); }
	protected static string Text(string name) { return Obj(name).GetComponent<Text>().text; }
	protected static T Script<T>() where T : class { return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null); }
	protected static float ScaleX(GameObject go) { return go.transform.localScale.x; }

	/// <summary>From the menu through the level list, the bows and the characters into the level.</summary>
	protected static void ToLevel(int mode, int level, string character = "CharSelecCamera.CharacterSelected")
	{
		Do("MenuManager.Load_ThemeSel " + mode, "Level" + level + ".NextTo_Upgrade", "UpgradeManager.LoadGame", character);
	}

	protected static void StartLevel(int mode, int level)
	{
		ToLevel(mode, level);
		Do("GameManager.Load_ArcadeMode", "GameManager.GameStart");
	}
}
