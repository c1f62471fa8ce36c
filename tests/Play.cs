// Test helper: starts the host's menu scene with a fresh data folder and a fixed seed, then drives
// it with the commands a player types.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A new install, seed 1, whose PlayerPrefs hold these `key value` pairs (none: an
	/// empty data folder). Returns the first screen.</summary>
	public static string NewInstall(params string[] prefs)
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string text = "";
		foreach (string p in prefs)
		{
			text += p.Replace(' ', '\t') + "\n";
		}
		File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), text);
		GameHost.Start(dir, 1);
		return GameHost.ScreenText();
	}

	/// <summary>The app starts again with the same data folder. Returns the first screen.</summary>
	public static string Restart()
	{
		GameHost.Start(UnityEngine.Application.persistentDataPath, 1);
		return GameHost.ScreenText();
	}

	/// <summary>A new install, from the main menu to campaign map 1 (the free version shows the
	/// info screen 505 first). Returns the map's first screen.</summary>
	public static string StartMap1()
	{
		NewInstall();
		return Do("click Button-Campaign", "click Button-Exit", "click Button-Accept", "click Button-Accept");
	}

	/// <summary>On the main menu the player taps Buy Full and the phone's store answers paid. The
	/// store stand-in never does: only this test call sends "SUCCESS". Returns the main menu.</summary>
	public static string BuyFullVersion()
	{
		Do("click Button-BuyFull");
		UnityEngine.GameObject.Find("Engine").SendMessage("JavaMessage", "SUCCESS");
		return Do("wait 0");
	}

	/// <summary>Runs the commands in order and returns the screen after the last one.</summary>
	public static string Do(params string[] commands)
	{
		string screen = "";
		foreach (string c in commands)
		{
			screen = GameHost.Execute(c);
		}
		return screen;
	}
}
