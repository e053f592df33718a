using System;

/// <summary>
/// dotnet run --project example [prefs-file]: loads "Splash", then reads the player's taps from
/// standard input, one a line; at the end of input it saves PlayerPrefs and exits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Player.Start(args.Length > 0 ? args[0] : null);
		string line;
		while ((line = Console.ReadLine()) != null) Player.Do(line);
		Player.Finish();
	}
}
