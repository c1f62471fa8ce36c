// Test helper: starts the host's menu scene with a fresh data folder and a fixed seed, then drives
// it with the commands a player types.
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A new install: empty data folder, seed 1. Returns the first screen.</summary>
	public static string NewInstall()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		GameHost.Start(dir, 1);
		return GameHost.ScreenText();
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
