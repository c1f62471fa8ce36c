// Save, continue: the exit dialog's Save, Continue on the main menu, and the save the phone asks
// for when the app goes to the background (J07, J13 Save, J34).
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SaveTests
{
	/// <summary>Map 3 running with a cog sailing for wood.</summary>
	static void Map3Sailing()
	{
		GameTests.StartMap3();
		Play.Do("click Boat", "click MEGA Wood island", "click Button-SendShipResources", "wait 2");
	}

	/// <summary>`world` without the speed, which a continued game starts at 0, and without ship
	/// names, which the save format does not hold, plus every island's buildings, construction
	/// and growth.</summary>
	static string State()
	{
		string world = Regex.Replace(GameHost.World(), "^ship .*? type ", "ship type ", RegexOptions.Multiline);
		StringBuilder sb = new StringBuilder(world.Substring(world.IndexOf('\n')));
		sb.Append("day " + SeaEmpire3Engine.GetGameDay() + " time " + SeaEmpire3Engine.globalGameTime + "\n");
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Island"))
		{
			IslandControl isl = go.GetComponent<IslandControl>();
			sb.Append(go.name + " buildings " + string.Join("/", isl.buildingsBuilt) + " building " + isl.buildingInProgress
				+ " ship " + isl.shipInProgress + " grow " + string.Join("/", isl.resourcesGrowBase) + "\n");
		}
		return sb.ToString();
	}

	static string StatusBar(string screen)
	{
		StringBuilder sb = new StringBuilder();
		foreach (string line in screen.Split('\n'))
		{
			if (line.StartsWith("Text-0") || line.StartsWith("Text-Day-Counter"))
			{
				sb.Append(line + "\n");
			}
		}
		return sb.ToString();
	}

	[Fact]
	public void J07_ContinueRestoresTheGameSavedFromTheExitDialog()
	{
		Map3Sailing();
		// the exit dialog stops the clock
		string bar = StatusBar(Play.Do("key Escape"));
		string saved = State();
		Assert.Contains("Ilha Esquecida type 2 owner 0", saved);
		Assert.Contains("Ilha Esquecida buildings 1/1/1/0/0/0", saved);
		Assert.Contains("moving to MEGA Wood island", saved);

		string screen = Play.Do("click Button-Save", "click Button-Exit");
		Assert.Contains("scene: Menu", screen);
		Assert.Contains("[Button-ContinueGame] normal", screen);
		string loaded = Play.Do("click Button-ContinueGame");
		Assert.Contains("scene: Game", loaded);
		Assert.Contains("Text-01-Gold:", bar);
		Assert.Equal(bar, StatusBar(loaded));
		Assert.Equal(saved, State());
		Assert.Equal(0f, SeaEmpire3Engine.speedMultiplier);
	}

	[Fact]
	public void J34_TheBackgroundSaveOutlivesTheApp()
	{
		Map3Sailing();
		string saved = State();
		// the save is written at once; the game runs on while the app is away
		Play.Do("pause", "quit");
		Assert.Contains("[Button-ContinueGame] normal", Play.Restart());
		Play.Do("click Button-ContinueGame");
		Assert.Equal(saved, State());
	}

	[Fact]
	public void ContinueIsRefusedWithoutASaveAndNoSaveKeepsTheOldOne()
	{
		Play.NewInstall();
		string screen = Play.Do("click Button-ContinueGame");
		Assert.Contains("scene: Menu", screen);
		Assert.Contains("menu: 400", screen);

		Map3Sailing();
		string saved = State();
		Play.Do("pause", "wait 4", "key Escape", "click Button-NoSave", "click Button-Exit");
		Play.Do("click Button-ContinueGame");
		Assert.Equal(saved, State());
	}

	[Fact]
	public void RandomMapSaveKeepsPiratesHiddenIslandsAndItsObjectives()
	{
		Play.NewInstall("campaignMaxMapPlayed 1");
		Play.Do("click Button-Random", "click Button-Accept", "click Button-GamePlay", "wait 3", "key Escape");
		string saved = State();
		Assert.Contains("owner 10", saved);
		Assert.Matches("type 1?1[1-3] ", saved);
		Play.Do("click Button-Save", "click Button-ContinueGame");
		Assert.Contains("ship type 3 owner 10", saved);
		Assert.Equal(saved, State());
		Assert.Equal(100, SeaEmpire3Engine.currentGameId);
		Assert.Contains("Text-MapName: " + SeaEmpire3Strings.stringsMapInfo[0], Play.Do("click Button-GameObjectives"));
	}
}
