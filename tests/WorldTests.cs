// The world plays by itself: economy over time, computer players, pirates, tutorial and scripted
// dialogs, and the end of a game.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives whole games through the Play and GameHost harness and checks that the world runs by
/// itself. It covers gold and stone over time, upkeep, computer players settling, trading and
/// bribing, pirate raids against fortified and bare islands, tutorial and scripted dialogs that
/// pause the game, and wins and losses with their campaign progress. Each test starts from a fresh
/// install, and its later steps depend on the state its earlier steps leave behind. The helpers
/// either settle by real clicks or shortcut the game by handing islands and buildings straight to a
/// player.
/// </summary>
public class WorldTests
{
	static void StartRandom(int pirates)
	{
		// A campaignMaxMapPlayed of 1 matches what a won map 1 leaves, after which the Random
		// button shows as enabled. The pirates count goes into the random map's settings.
		Play.NewInstall("campaignMaxMapPlayed 1", "randomMapPirates " + pirates);
		Play.Do("click Button-Random", "click GUI-RANDOM", "click Button-Accept");
	}

	/// <summary>The player's pinasse sails to the nearest free island and founds a village there.</summary>
	static IslandControl SettleByPlay()
	{
		Vector3 from = GameObject.Find("Boat").transform.position;
		IslandControl best = null;
		// Linear scan for the island nearest the boat. Because the test is strictly less-than,
		// ties keep the earlier island. An empty list leaves best null, and the click line below
		// then throws.
		foreach (IslandControl isl in SeaEmpire3Engine.islandsToSettle)
		{
			if (best == null || Vector3.Distance(from, isl.transform.position) < Vector3.Distance(from, best.transform.position))
			{
				best = isl;
			}
		}
		Play.Do("click " + ClickName(best.gameObject), "click Button-SendShipUndiscovered", "click Button-GameFast");
		// Polls in one-second steps until menu 7 is on screen, for at most 10 tries. After that it
		// goes on regardless, and the owner assertion catches a landing that never happened.
		for (int i = 0; i < 10 && !GameHost.ScreenText().Contains("menu: 7"); i++)
		{
			Play.Do("wait 1");
		}
		Play.Do("click Button-BuildVillage");
		// The human player is owner id 0 throughout these tests.
		Assert.Equal(0, best.ownerId);
		return best;
	}

	/// <summary>NAME#n as the host's click finds it.</summary>
	static string ClickName(GameObject target)
	{
		// k is the 1-based position of the target among active objects of the same name, in
		// FindObjectsOfType order. For example, the third active island of that name gives
		// "Name#3". An inactive target ends up with the count of all active namesakes.
		int k = 0;
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (t.gameObject.name == target.name && t.gameObject.activeInHierarchy)
			{
				k++;
				if (t.gameObject == target)
				{
					break;
				}
			}
		}
		return target.name + "#" + k;
	}

	static PlayerControl Player(int id)
	{
		// Id 1 is the computer player in these tests.
		return GameObject.Find("Player_" + id).GetComponent<PlayerControl>();
	}

	/// <summary>The first island the player owns.</summary>
	static IslandControl Own(int playerId)
	{
		// Returns the first match in FindGameObjectsWithTag order, or null when the player owns no
		// island.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Island"))
		{
			IslandControl isl = go.GetComponent<IslandControl>();
			if (isl.ownerId == playerId)
			{
				return isl;
			}
		}
		return null;
	}

	static void Give(IslandControl isl, PlayerControl pl, params int[] buildings)
	{
		// Ownership and buildings are set instantly, with no ship or build time. The recount runs
		// once, after every building is placed.
		isl.SetOwner(pl);
		foreach (int b in buildings)
		{
			isl.BuildBuilding(b);
		}
		pl.RecalculateBuildingsCount();
	}

	[Fact]
	public void J29_TimeProducesBuildsPaysUpkeepAndLackOfMoneySlowsOnce()
	{
		StartRandom(0);
		IslandControl isl = SettleByPlay();
		Assert.NotNull(isl);
		// Four seconds after landing, the village is built and the day counter has moved past day
		// 1.
		string screen = Play.Do("wait 4");
		Assert.Contains("sound: soundBuildingVillage", screen);
		Assert.Equal(1, isl.buildingsBuilt[0]);
		Assert.DoesNotContain("Text-Day-Counter: Day 1\n", screen);
		PlayerControl me = SeaEmpire3Engine.currentPlayer;
		float stone = me.resources[2];
		float gold = me.resources[0];
		Play.Do("wait 2");
		Assert.True(me.resources[2] > stone);
		Assert.True(me.resources[0] > gold);
		// The label shows stone cut down to an int, so the check uses the same cast.
		Assert.Contains("Text-03-Stone: " + (int)me.resources[2], GameHost.ScreenText());

		// Shipyard, miner, foundry and fortress cost more upkeep than the village earns.
		Give(isl, me, 2, 3, 4, 5);
		// Gold is set just above zero so that net-negative upkeep empties it within a few seconds.
		me.resources[0] = 2;
		screen = Play.Do("wait 1");
		Assert.True(me.resources[0] < 2);
		screen = Play.Do("wait 2");
		Assert.Contains("menu: 66", screen);
		Assert.Contains("Text-Headline: LACK OF MONEY", screen);
		Assert.True(me.playerNoMoney);
		// Lack of money halves the player's speed, and the open dialog holds game speed at 0.
		Assert.Equal(0.5f, me.playerSpeedMultiplier);
		Assert.Equal(0f, SeaEmpire3Engine.speedMultiplier);
		Play.Do("click Button-Close");
		// Two more seconds with gold still short bring no second dialog, which is the "once" in
		// the test name.
		Assert.Contains("menu: 0", Play.Do("wait 2"));

		// Refilling gold clears the flag and restores full speed within one second.
		me.resources[0] = 500;
		Play.Do("wait 1");
		Assert.False(me.playerNoMoney);
		Assert.Equal(1f, me.playerSpeedMultiplier);
	}

	[Fact]
	public void J30_ComputerPlayerSettlesGathersAndBuilds()
	{
		StartRandom(0);
		Play.Do("click Button-GameFast", "wait 90");
		PlayerControl ai = Player(1);
		IslandControl isl = Own(1);
		Assert.NotNull(isl);
		Assert.True(ai.islandsSettled >= 1);
		Assert.True(ai.GetShipsCount(0) >= 1);
		// Exactly one building of index 2 (the shipyard), plus at least one of index 1.
		Assert.Equal(1, ai.GetBuildingsCount(2));
		Assert.True(ai.GetBuildingsCount(1) >= 1);
		Assert.Contains("ship Boat type 0 owner 1", GameHost.World());
	}

	[Fact]
	public void J30_ComputerPlayerTradesAndBribesThePlayersIsland()
	{
		StartRandom(0);
		IslandControl mine = SettleByPlay();
		Play.Do("wait 6");
		PlayerControl ai = Player(1);
		IslandControl aiIsl = Own(1);
		// Gives the computer a marketplace and leaves it only resource 1. Within one second it
		// must have sold most of that resource for over 300 gold.
		Give(aiIsl, ai, 1);
		ai.resources[1] = 1500;
		ai.resources[0] = 0;
		ai.resources[2] = 0;
		Play.Do("wait 1");
		Assert.True(ai.resources[1] < 1000 && ai.resources[0] > 300);

		// A diplomat and enough gold: the computer player buys the player's island.
		ai.resources[0] = 5000;
		// Spawns a ship three units along x from the computer's island. Within 20 seconds the
		// player's island must change to owner 1, paid from the 5000 gold.
		GameObject.Find("GameEngine").GetComponent<GameInitAbstract>().CreateShipAtPosition(2, 1,
			aiIsl.transform.position.x + 3, aiIsl.transform.position.z, 0);
		string screen = Play.Do("wait 20");
		Assert.Contains("menu: 64", screen);
		Assert.Contains("sound: soundDiplomat", screen);
		Assert.Equal(1, mine.ownerId);
		Assert.True(ai.resources[0] < 5000);
	}

	[Fact]
	public void J31_PiratesSinkAtFortressAndRaidUnfortifiedIsland()
	{
		StartRandom(1);
		PlayerControl me = SeaEmpire3Engine.currentPlayer;
		IslandControl isl = SeaEmpire3Engine.islandsToSettle[0];
		// Village (0) and fortress (5) on the first free island, so the first pirate sinks there.
		Give(isl, me, 0, 5);
		string screen = Play.Do("click Button-GameFast", "wait 15");
		Assert.Contains("sound: soundWarrior", screen);
		Assert.Contains("sound: soundSinkingShip", screen);
		Assert.DoesNotContain("menu: 67", screen);
		Assert.Equal(1, isl.buildingsBuilt[0]);

		// Without the fortress the next pirate takes goods and a building.
		isl.BuildBuilding(1);
		// Adds a marketplace, removes the fortress and sets stone to 1000, so the raid's losses
		// can be measured.
		isl.DestroyBuilding(5);
		me.resources[2] = 1000;
		screen = Play.Do("wait 30");
		Assert.Contains("menu: 67", screen);
		Assert.Contains("Text-Headline: PIRATE INVASION", screen);
		Assert.Contains("Pirates destroyed MARKETPLACE", screen);
		Assert.Equal(0, isl.buildingsBuilt[1]);
		// Losing the marketplace does not cost the player the island.
		Assert.Equal(0, isl.ownerId);
		Assert.True(me.resources[2] < 1000);

		// A raid on an island with only its village takes the village while a building is in
		// progress there; the building is finished on the island, now without an owner.
		me.resources = new float[] { 2000, 2000, 2000, 2000, 2000 };
		// Every resource is set to 2000 so that construction of building 3 can start; the call
		// returns true once it has begun.
		Assert.True(isl.InitBuildingConstruction(3));
		// Runs the raid directly instead of waiting for a pirate. The island loses its owner at
		// once.
		me.GiveSomeResourcesToPirate(isl.gameObject);
		Assert.Equal(-1, isl.ownerId);
		// A wait of 0 reads the screen without moving time forward.
		Assert.Contains("Pirates destroyed VILLAGE", Play.Do("wait 0"));
		screen = Play.Do("click Button-Close", "wait 10");
		Assert.Equal(1, isl.buildingsBuilt[3]);
		Assert.DoesNotContain("log: Exception", screen);
	}

	[Fact]
	public void J32_TutorialPagesShowOncePausingTheGame()
	{
		string screen = Play.StartMap1();
		Assert.Contains("menu: 91", screen);
		Assert.Contains("Text-TutorialHeadline: Welcome sailor!", screen);
		// The tutorial page stops the game at speed 0.
		Assert.Equal(0f, SeaEmpire3Engine.speedMultiplier);
		Play.Do("click GUI-TUTORIAL/Button-Exit");
		// Each exit leads, after a short wait, to the next page. Three pages come in a row before
		// play resumes.
		Assert.Contains("Text-TutorialHeadline: View controls", Play.Do("wait 1"));
		Play.Do("click Button-Exit");
		Assert.Contains("Text-TutorialHeadline: Discover islands", Play.Do("wait 2"));
		Play.Do("click Button-Exit");
		Assert.Contains("menu: 0", Play.Do("wait 2"));

		Play.Do("click Ilha Esquecida", "click Button-SendShipUndiscovered");
		screen = Play.Do("wait 2");
		Assert.Contains("menu: 91", screen);
		// tutorialMaxViewed goes up by one with each new page: 3 here, and 4 at the marketplace
		// page.
		Assert.Equal(3, SeaEmpire3Engine.tutorialMaxViewed);
		Play.Do("click Button-Exit");
		// After six seconds the ship lands and menu 7 offers to build the village.
		Assert.Contains("menu: 7", Play.Do("wait 6"));
		Play.Do("click Button-BuildVillage");
		screen = Play.Do("wait 7");
		Assert.Contains("Text-TutorialHeadline: Marketplace", screen);
		Assert.Equal(4, SeaEmpire3Engine.tutorialMaxViewed);
		Play.Do("click Button-Exit");
		Assert.Contains("menu: 0", Play.Do("wait 3"));
	}

	[Fact]
	public void J32_ScriptedDialogsOnMaps4And10ShowOnce()
	{
		Play.NewInstall("campaignMaxMapPlayed 3", "showedFullVersionInfo 1");
		// Two Accept clicks come before play is started.
		Play.Do("click Button-Campaign", "click Button-Campaign4", "click Button-Accept", "click Button-Accept",
			"click Button-GamePlay");
		// After twelve seconds the scripted dialog appears and pauses the game.
		string screen = Play.Do("wait 12");
		Assert.Contains("menu: 93", screen);
		Assert.Contains("Text-info: José - such a surprise!", screen);
		Assert.Equal(0f, SeaEmpire3Engine.speedMultiplier);
		Play.Do("click Button-Exit");
		Assert.Contains("menu: 0", Play.Do("wait 5"));

		// Map 10: Gaviotas' diplomat buys Norte Ponta.
		Play.NewInstall("campaignMaxMapPlayed 9", "showedFullVersionInfo 1");
		// Button-Right moves to the next page of the campaign list, where Campaign5 is the map the
		// comment above names.
		Play.BuyFullVersion();
		Play.Do("click Button-Campaign", "click Button-Right", "click Button-Campaign5", "click Button-Accept",
			"click Button-Accept", "click Button-GameFast");
		screen = Play.Do("wait 5");
		Assert.Contains("Rebecca is ours now!", screen);
		// The scripted purchase gives that island to owner 2.
		Assert.Equal(2, GameObject.Find("Norte Ponta").GetComponent<IslandControl>().ownerId);
		Play.Do("click Button-Exit");
		// Closing the first dialog reveals the second one queued behind it.
		Assert.Contains("menu: 66", GameHost.ScreenText());
		Play.Do("click Button-Exit");
		// Both dialogs were queued in one frame; once closed, a single tap opens its dialog.
		Assert.Contains("menu: 2", Play.Do("click Espora"));
	}

	[Fact]
	public void J33_MeetingTheGoalsWinsAndUnlocksTheNextMapAndRandom()
	{
		Play.StartMap1();
		Play.Do("click GUI-TUTORIAL/Button-Exit");
		PlayerControl me = SeaEmpire3Engine.currentPlayer;
		// Giving these islands their buildings meets map 1's goals. A single second is then enough
		// for the win to register.
		Give(GameObject.Find("Ilha Esquecida").GetComponent<IslandControl>(), me, 0, 1, 3);
		Give(GameObject.Find("Iron island").GetComponent<IslandControl>(), me, 0);
		string screen = Play.Do("wait 1");
		Assert.Contains("menu: 101", screen);
		Assert.Contains("Text-Headline: YOU WON", screen);
		Assert.Contains("sound: endGameWin", screen);
		// Miner's house and the 17 days: two optional goals, plus one for the win.
		Assert.Equal(3, SeaEmpire3Engine.campaignMapsWon[0]);
		Assert.Equal(1, SeaEmpire3Engine.campaignMaxMapPlayed);
		// The win dialog stays on screen while time passes.
		Assert.Contains("menu: 101", Play.Do("wait 2"));

		// Exit leads to the menu scene, where map 2 is enabled. A second Exit shows Random
		// enabled.
		screen = Play.Do("click Button-Exit");
		Assert.Contains("scene: Menu", screen);
		Assert.Contains("[Button-Campaign2] normal", screen);
		Assert.Contains("[Button-Random] normal", Play.Do("click Button-Exit"));
	}

	[Fact]
	public void J33_LosingEverythingEndsLostWithoutProgress()
	{
		Play.StartMap1();
		// Scrapping the only ship leaves the player with nothing. The loss shows once the
		// confirmation dialog is closed.
		Play.Do("click GUI-TUTORIAL/Button-Exit", "click Boat", "click Button-ScrapShip");
		string screen = Play.Do("click Button-Close");
		Assert.Contains("menu: 101", screen);
		Assert.Contains("Text-Headline: YOU LOST", screen);
		Assert.Contains("sound: endGameLost", screen);
		Assert.Equal(0, SeaEmpire3Engine.campaignMaxMapPlayed);
		Assert.Equal(0, SeaEmpire3Engine.campaignMapsWon[0]);
		// Leaving the game saves prefs, and the file must still record no campaign progress.
		screen = Play.Do("key Escape");
		Assert.Contains("scene: Menu", screen);
		Assert.Contains("campaignMaxMapPlayed\t0", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt")));

		// A won random game saves no campaign progress either.
		StartRandom(0);
		PlayerControl me = SeaEmpire3Engine.currentPlayer;
		// Every unowned island that allows a fortress gets a village and a fortress, which is
		// enough to win the random map.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Island"))
		{
			if (go.GetComponent<IslandControl>().ownerId == -1 && go.GetComponent<IslandControl>().buildingsEnabled[5])
			{
				Give(go.GetComponent<IslandControl>(), me, 0, 5);
			}
		}
		screen = Play.Do("click Button-GamePlay", "wait 1");
		Assert.Contains("Text-Headline: YOU WON", screen);
		// The value of 1 is still the one set by the install, not a gain from this win.
		Assert.Equal(1, SeaEmpire3Engine.campaignMaxMapPlayed);
		// Leaving a won random game opens menu 400 rather than going back to the menu scene.
		Assert.Contains("menu: 400", Play.Do("click Button-Exit"));
	}
}
