// Small working replacements for outside plug-ins that no registry serves, written from the
// scripts' calls: PlayerPrefsX (int arrays kept in one PlayerPrefs string) and the empty namespaces
// that the scripts name in their using lines (Facebook.Unity, Facebook.MiniJSON, Parse,
// UnityEngine.Advertisements).
using System.Linq;
using UnityEngine;

namespace Facebook.Unity { }
namespace Facebook.MiniJSON { }
namespace Parse { }
namespace UnityEngine.Advertisements { }

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join(",", values)); }

	/// <summary>An absent key gives an empty array.</summary>
	public static int[] GetIntArray(string key)
	{
		string stored = PlayerPrefs.GetString(key);
		return stored.Length == 0 ? new int[0] : stored.Split(',').Select(int.Parse).ToArray();
	}
}
