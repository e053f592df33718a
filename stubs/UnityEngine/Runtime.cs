// Stand-in for the game engine's runtime services (UnityEngine): time, screen, touch input, saved
// settings, the application (platform, scene loading, URLs, screenshots), the phone's Java plug-ins
// (AndroidJavaClass: prints the call), logging and the inspector attributes. The host sets input
// for one frame and may name a settings file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		/// <summary>Scaled time since the start.</summary>
		public static float time { get; private set; }
		internal static void Advance(float frame) { deltaTime = frame * timeScale; time += deltaTime; }
		internal static void Reset() { timeScale = 1f; deltaTime = 0f; time = 0f; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static Touch[] touches = new Touch[0];
		static bool mouseUp;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		/// <summary>Host side: these touches are down during the next frame.</summary>
		public static void SetTouches(params Touch[] down) { touches = down; }
		/// <summary>Host side: a tap is released during the next frame.</summary>
		public static void ReleaseTap() { mouseUp = true; }
		internal static void Clear() { touches = new Touch[0]; mouseUp = false; }
	}

	/// <summary>Saved settings, in memory; with FilePath set, Load reads and Save writes one
	/// "int|float|string KEY VALUE" line each.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static string FilePath;

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values.OrderBy(p => p.Key, StringComparer.Ordinal); } }

		public static void Load(string path)
		{
			FilePath = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split(new[] { ' ' }, 3);
				if (part.Length < 3) continue;
				values[part[1]] = part[0] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture)
					: part[0] == "float" ? (object)float.Parse(part[2], CultureInfo.InvariantCulture) : part[2];
			}
		}

		public static void Save()
		{
			if (FilePath == null) return;
			File.WriteAllLines(FilePath, All.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + " " + p.Key + " "
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		/// <summary>The game's target; the host may change it.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName { get; internal set; }
		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
		public static void CaptureScreenshot(string filename) { Console.WriteLine("Screenshot: " + filename + " (no renderer)"); }
	}

	/// <summary>A Java class of the phone's plug-ins: prints each static call it is asked to make.</summary>
	public class AndroidJavaClass : IDisposable
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }
		public void CallStatic(string methodName, params object[] args) { Console.WriteLine("Java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")"); }
		public void Dispose() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public class HideInInspector : Attribute { }
	public class SerializeField : Attribute { }
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
}
