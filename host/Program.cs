// The host: plays the engine player's and the phone's part. Start command:
//   dotnet run --project host [-- DATA_FOLDER] [--seed N]
// It prints the first screen, then reads one command a line from standard input until the end of
// the input or `quit`, printing the screen after each.
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		string dataPath = null;
		int seed = Environment.TickCount;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--seed" && i + 1 < args.Length)
			{
				seed = int.Parse(args[++i]);
			}
			else if (dataPath == null)
			{
				dataPath = args[i];
			}
		}
		if (dataPath == null)
		{
			dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SeaEmpire3");
		}

		GameHost.Start(dataPath, seed);
		Console.Write(GameHost.ScreenText());
		string line;
		while (!GameHost.Quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0)
			{
				continue;
			}
			Console.WriteLine();
			Console.WriteLine("> " + line.Trim());
			Console.Write(GameHost.Execute(line));
		}
		return 0;
	}
}
