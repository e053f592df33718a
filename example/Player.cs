/*
 * Drives the game from text commands. Start resets the engine, loads an optional PlayerPrefs file,
 * registers the scene builders, opens Splash and runs two seconds of game time. Do turns each
 * input line into a wait, a screen dump, a shot, a two-finger pinch or a call to a public method
 * found by reflection. Taps, shots and pinches each advance the engine, so the next line sees
 * their results. Finish writes PlayerPrefs back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of a player's session: starts the game and turns each line into taps, shots,
/// pinches, waits or a look at the screen.
/// </summary>
public static class Player
{
	public static void Start(string prefsFile)
	{
		Engine.Reset();
		// The prefs file is loaded before any scene is built, so scripts that read PlayerPrefs
		// while Splash loads see its values.
		if (prefsFile != null) PlayerPrefs.Load(prefsFile);
		Scenes.Register();
		Engine.LoadFirstScene("Splash");
		Engine.Run(2f);
	}

	public static void Finish() { PlayerPrefs.Save(); }

	/// <summary>Runs one line: TARGET.Method [args], shoot OBJECT, pinch PIXELS, wait SECONDS, show [NAME].</summary>
	public static void Do(string line)
	{
		// Splits on spaces only and drops empty pieces, so "  wait   1.5 " gives ["wait", "1.5"];
		// blank lines and # lines are then skipped without an echo.
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		Console.WriteLine("> " + line.Trim());
		switch (words[0])
		{
			case "wait": Engine.Run(Number(words[1])); return;
			case "show": Console.Write(words.Length > 1 ? Show(words[1]) : Show()); return;
			case "shoot": Shoot(words[1]); return;
			case "pinch":
				float spread = Number(words[1]);
				// Two touches at x 400 and 600 move apart by the spread in one frame: pinch 100
				// gives deltas of -50 and +50, and a negative spread moves them together.
				Input.SetTouches(new Touch { position = new Vector2(400f, 300f), deltaPosition = new Vector2(-spread / 2f, 0f) },
					new Touch { position = new Vector2(600f, 300f), deltaPosition = new Vector2(spread / 2f, 0f) });
				Engine.Frame();
				return;
		}
		// Other commands split at the last dot, so "A.B.Open" taps Open on target "A.B"; a word
		// with no dot is rejected.
		int dot = words[0].LastIndexOf('.');
		if (dot < 0) { Console.WriteLine("Unknown command: " + words[0]); return; }
		Tap(words[0].Substring(0, dot), words[0].Substring(dot + 1), words.Skip(1).ToArray());
		// One second of game time lets the tap's effects play out before the next input line.
		Engine.Run(1f);
	}

	/// <summary>A tap on a button bound to TARGET's public method, as a scene binds a button.</summary>
	static void Tap(string target, string methodName, string[] args)
	{
		// Candidates come from the named object's components or, when no object is found, from
		// active objects' components whose type name equals the target. A method matches when the
		// words fit its parameters and every later parameter is optional: one word matches
		// Buy(int) and Buy(int, bool b = false) but not Buy(). The first match wins.
		GameObject go = Engine.Find(target);
		var candidates = (go != null ? Engine.Components(go) : Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => Engine.Components(o)).Where(c => c.GetType().Name == target))
			.SelectMany(c => c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				.Where(m => m.Name == methodName && args.Length <= m.GetParameters().Length && m.GetParameters().Skip(args.Length).All(p => p.IsOptional))
				.Select(m => (c, m))).ToList();
		if (candidates.Count == 0) { Console.WriteLine("Nothing to tap: " + target + "." + methodName); return; }
		var (component, method) = candidates[0];
		ParameterInfo[] parameters = method.GetParameters();
		// Missing trailing arguments take their declared defaults; given words go through
		// Argument.
		object[] values = parameters.Select((p, i) => i < args.Length ? Argument(args[i], p.ParameterType) : p.DefaultValue).ToArray();
		object result;
		// Static methods get no instance. An exception thrown inside is unwrapped, added to
		// Engine.Errors and printed, and no result is shown.
		try { result = method.Invoke(method.IsStatic ? null : component, values); }
		catch (TargetInvocationException e) { Engine.Errors.Add(e.InnerException); Console.WriteLine("Exception: " + e.InnerException); return; }
		if (method.ReturnType != typeof(void)) Console.WriteLine("= " + result);
	}

	static object Argument(string word, Type type)
	{
		// Object and component parameters are looked up by name, a component being null when no
		// object is found. Other types use the invariant culture, so "0.5" parses the same in
		// every locale.
		if (type == typeof(GameObject)) return Engine.Find(word);
		if (typeof(Component).IsAssignableFrom(type)) return Engine.Find(word)?.GetComponent(type);
		if (type == typeof(string)) return word;
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>A tap released on the playfield; a few frames later the newest arrow hits the object.</summary>
	static void Shoot(string target)
	{
		// A hit is sent only when the released tap spawned a new arrow within 0.2 seconds and that
		// arrow still exists; the collision is handed to it directly.
		ArrowStuck before = ArrowStuck.myScript;
		Input.ReleaseTap();
		Engine.Run(0.2f);
		GameObject hit = Engine.Find(target);
		if (ArrowStuck.myScript != before && ArrowStuck.myScript && hit != null) ArrowStuck.myScript.SendMessage("OnCollisionEnter", new Collision(hit));
		else Console.WriteLine("No arrow hit " + target);
		Engine.Run(1f);
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>What the screen would show: scene, texts, sound and saved settings.</summary>
	public static string Show()
	{
		// Texts come from active objects only, with UI Text newlines flattened; the playing-sound
		// list checks every object, active or not.
		var text = new System.Text.StringBuilder("Scene: " + Application.loadedLevelName + "\n");
		foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			foreach (Text t in Engine.Components(go).OfType<Text>()) text.Append("  " + go.name + ": " + t.text.Replace("\n", " ") + "\n");
			foreach (TextMesh t in Engine.Components(go).OfType<TextMesh>()) text.Append("  " + go.name + ": " + t.text + "\n");
			foreach (GUIText t in Engine.Components(go).OfType<GUIText>()) text.Append("  " + go.name + ": " + t.text + "\n");
		}
		text.Append("Volume: " + AudioListener.volume + "; playing: " + string.Join(", ", Engine.Objects.Where(o => o.GetComponent<AudioSource>() != null && o.GetComponent<AudioSource>().isPlaying).Select(o => o.name)) + "\n");
		text.Append("PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)).Replace("\n", " ") + "\n");
		return text.ToString();
	}

	/// <summary>One object: active or not, place, scale, angles and its components' plain public fields, a
	/// behaviour's enabled, and sprites and materials by name (a material with its colour).</summary>
	public static string Show(string name)
	{
		// Engine.Find is tried first, then the first object in Engine.Objects with exactly that
		// name.
		GameObject go = Engine.Find(name) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
		if (go == null) return "No object " + name + "\n";
		var text = new System.Text.StringBuilder(go.name + (go.activeInHierarchy ? " (active)" : " (inactive)") + " position " + go.transform.position
			+ " scale " + go.transform.localScale + " angles " + go.transform.localEulerAngles + "\n");
		// Transform is skipped since the header shows it. Only primitive, enum, string,
		// UnityEngine value-type, Sprite and Material fields print, leaving out those declared on
		// UnityEngine.Object.
		foreach (Component c in Engine.Components(go).Where(c => !(c is Transform)))
			text.Append("  " + c.GetType().Name + ": " + string.Join(", ", (c is Behaviour b ? new[] { "enabled=" + b.enabled } : new string[0])
				.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => f.DeclaringType != typeof(UnityEngine.Object))
				.Where(f => f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string) || f.FieldType.IsValueType && f.FieldType.Namespace == "UnityEngine"
					|| f.FieldType == typeof(Sprite) || f.FieldType == typeof(Material))
				.Select(f => f.Name + "=" + (f.GetValue(c) is Material m ? m.name + " " + m.color : f.GetValue(c))))) + "\n");
		return text.ToString();
	}
}
