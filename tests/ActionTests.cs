// Island and ship actions (jobs J14-J28): played through the host on the campaign maps that have
// what each job needs.
using System;
using UnityEngine;
using Xunit;

public class ActionTests
{
	/// <summary>Starts campaign map `id` (0-based) with the campaign unlocked up to it, closing tutorial pages.</summary>
	static string Map(int id)
	{
		Play.NewInstall("campaignMaxMapPlayed " + id);
		Play.BuyFullVersion();
		Play.Do("click Button-Campaign");
		// The campaign screen holds five maps a page. id / 5 clicks on Button-Right reach the
		// page, and button id % 5 + 1 picks the map, so map 18 takes three Right clicks and then
		// Button-Campaign4.
		for (int i = 0; i < id / 5; i++)
		{
			Play.Do("click Button-Right");
		}
		Play.Do("click Button-Campaign" + (id % 5 + 1), "click Button-Accept", "click Button-Accept");
		// Run(0) lets a quarter second pass and clears any menu 91 or 93, so the text returned
		// shows neither.
		return Run(0);
	}

	/// <summary>Lets `seconds` of game time pass a second at a time, closing tutorial pages and story dialogs as they come.</summary>
	static string Run(int seconds)
	{
		// Even Run(0) waits a quarter second first, so every call gives fresh screen text. Run(2)
		// waits 0.25, 1 and 1 seconds and clears the menus before each one-second wait and after
		// the last.
		string s = Play.Do("wait 0.25");
		for (int i = 0; i <= seconds; i++)
		{
			// The newline ends the menu number, so "menu: 9" can never match a longer number such
			// as 91. Exit is clicked again for as long as either menu is still in the new text
			// each click returns.
			while (s.Contains("menu: 91\n") || s.Contains("menu: 93\n"))
			{
				s = Play.Do("click Button-Exit");
			}
			if (i < seconds)
			{
				s = Play.Do("wait 1");
			}
		}
		return s;
	}

	/// <summary>Runs until the screen shows menu `menu` (at most `seconds`).</summary>
	static string RunUntil(int menu, int seconds)
	{
		string s = Run(0);
		// The menu is checked before each extra second, so one already open costs no time. The
		// text is returned even if the menu never shows, so callers assert it themselves.
		for (int i = 0; i < seconds && !s.Contains("menu: " + menu + "\n"); i++)
		{
			s = Run(1);
		}
		return s;
	}

	/// <summary>Taps an object once no tutorial page is open, then closes the pages that come before its menu.</summary>
	static string Tap(string name)
	{
		Run(0);
		Play.Do("click " + name);
		return Run(0);
	}

	/// <summary>
	/// Read afresh on every use, so it follows SeaEmpire3Engine.currentPlayer after each new map.
	/// </summary>
	static PlayerControl Me { get { return SeaEmpire3Engine.currentPlayer; } }

	static IslandControl Isl(string name)
	{
		return GameHost.FindActive(name).GetComponent<IslandControl>();
	}

	static bool Red(string text)
	{
		// A label counts as red when its material's name holds "Red"; the tests use this for
		// prices and messages the player cannot afford.
		return GameHost.FindActive(text).GetComponent<GUIText>().material.name.Contains("Red");
	}

	[Fact]
	public void TappingAnIslandOpensTheDialogOfItsOwner()
	{
		// On map 5 the three islands open three different menus: 3 for Stone island, 8 for Stone
		// island#2 and 1 for Wood island.
		Map(5);
		string s = Tap("Stone island");
		Assert.Contains("menu: 3\n", s);
		Assert.Contains("Text-Value: ", s);
		Play.Do("click Button-Exit");
		s = Tap("Stone island#2");
		Assert.Contains("menu: 8\n", s);
		Play.Do("click Button-Exit");
		s = Tap("Wood island");
		Assert.Contains("menu: 1\n", s);
		Assert.Contains("Text-IslandName: Wood island", s);
		Assert.Contains("Res1Text: ", s);
		Assert.Contains("[Button-SendShipResources] disabled", s);
		Assert.Contains("[Button-SendShipVillage] normal", s);
	}

	[Fact]
	public void PinasseSettlesAFreeIsland()
	{
		Map(5);
		Tap("Wood island");
		Play.Do("click Button-SendShipVillage");
		// Waits up to 20 seconds for menu 7 to open on Wood island.
		string s = RunUntil(7, 20);
		Assert.Contains("Text-IslandName: Wood island", s);
		Assert.Contains("[Button-BuildVillage] normal", s);
		Assert.False(Red("ResVillage0Text"));

		// 100 gold is below the village's price of about 150, so the button is disabled and its
		// gold label turns red. The 800 set next is enough.
		Me.resources[0] = 100;
		Play.Do("click Button-Exit");
		s = Tap("Wood island");
		Assert.Contains("[Button-BuildVillage] disabled", s);
		Assert.True(Red("ResVillage0Text"));

		Me.resources[0] = 800;
		Play.Do("click Button-Exit");
		Tap("Wood island");
		// Cloned, so the values before the click stay fixed however the array changes.
		float[] before = (float[])Me.resources.Clone();
		s = Play.Do("click Button-BuildVillage");
		Assert.Contains("menu: 0\n", s);
		// The village takes 149 to 150 gold and exactly 100 stone (index 2, in the order Give
		// uses). The top bar shows gold cut to a whole number.
		Assert.InRange(Me.resources[0], before[0] - 150, before[0] - 149);
		Assert.Equal(before[2] - 100, Me.resources[2]);
		Assert.Contains("Text-01-Gold: " + (int)Me.resources[0], s);
		IslandControl isl = Isl("Wood island");
		Assert.Equal(0, isl.ownerId);
		Assert.Equal(1, Me.islandsSettled);
		// World() no longer lists a type 1 ship of owner 0 once the island is settled.
		Assert.DoesNotContain("ship Boat type 1 owner 0", GameHost.World());
		Assert.Equal(0, isl.buildingsBuilt[0]);
		// Building 0 starts with a count of 0 and is finished within eight seconds, after which
		// the island opens menu 2.
		Run(8);
		Assert.Equal(1, isl.buildingsBuilt[0]);
		s = Tap("Wood island");
		Assert.Contains("menu: 2\n", s);
		Assert.Contains("Text-IslandName: Wood island", s);
	}

	[Fact]
	public void CogDiscoversAnIslandAndBringsResources()
	{
		Map(2);
		// Wood is set to 0 so that any wood after the 25-second run shows the delivery.
		Me.resources[1] = 0;
		string s = Tap("Wood island");
		Assert.Contains("Text-IslandName: Unknown Island", s);
		Play.Do("click Button-SendShipUndiscovered");
		s = RunUntil(60, 20);
		Assert.Contains("menu: 60\n", s);
		Play.Do("click Button-Close");
		s = Tap("MEGA Wood island");
		Assert.Contains("[Button-SendShipResources] normal", s);
		Play.Do("click Button-SendShipResources");
		// The Send click pays nothing at once; the wood arrives during the run.
		Assert.Equal(0, Me.resources[1]);
		s = Run(25);
		Assert.True(Me.resources[1] > 0);
		Assert.Contains("Text-02-Wood: " + (int)Me.resources[1], s);
	}

	static void Give(float gold, float wood, float stone, float iron, float steel)
	{
		Me.resources = new float[] { gold, wood, stone, iron, steel };
	}

	[Fact]
	public void BuildingIsConstructedAndDemolished()
	{
		Map(2);
		// Enough gold, wood and stone for building 3, which costs about 150 gold and 100 wood
		// (2000 down to 1850–1852 and 1900–1902). buildingInProgress then holds its index.
		Give(2000, 2000, 2000, 0, 100);
		IslandControl isl = Isl("Ilha Esquecida");
		Tap("Ilha Esquecida");
		Play.Do("click Button-Buildings");
		string s = Play.Do("click Image-Building3");
		Assert.Contains("menu: 5\n", s);
		Assert.Contains("[Button-BuildBuilding] normal", s);
		s = Play.Do("click Button-BuildBuilding");
		Assert.Contains("menu: 0\n", s);
		Assert.InRange(Me.resources[0], 1850, 1852);
		Assert.InRange(Me.resources[1], 1900, 1902);
		Assert.Equal(3, isl.buildingInProgress);
		// Three seconds in, the build has progressed but not ended, so a second building is
		// refused. Ten more seconds finish it, and buildingInProgress returns to -1.
		Run(3);
		Assert.True(isl.buildingProgress > 0);
		Tap("Ilha Esquecida");
		Play.Do("click Button-Buildings");
		s = Play.Do("click Image-Building4");
		Assert.Contains("Text-ErrorMessage: Already building another!", s);
		Assert.Contains("[Button-BuildBuilding] disabled", s);
		Play.Do("click Button-Exit", "click Button-Exit");
		Run(10);
		Assert.Equal(1, isl.buildingsBuilt[3]);
		Assert.Equal(-1, isl.buildingInProgress);

		// With only 100 gold, building 4 is refused and building 0 cannot be demolished.
		// Demolishing building 1 pays back 50–52 gold (100 up to 150–152) and 75–77 wood.
		Give(100, 0, 0, 0, 0);
		Tap("Ilha Esquecida");
		Play.Do("click Button-Buildings");
		s = Play.Do("click Image-Building4");
		Assert.Contains("Text-ErrorMessage: Not enough resources!", s);
		Assert.Contains("[Button-BuildBuilding] disabled", s);
		s = Play.Do("click Image-Building0");
		Assert.Contains("[Button-DestroyBuilding] disabled", s);
		Play.Do("click Image-Building1");
		s = Play.Do("click Button-DestroyBuilding");
		Assert.Contains("menu: 62\n", s);
		s = Play.Do("click Button-Close");
		Assert.Equal(0, isl.buildingsBuilt[1]);
		Assert.InRange(Me.resources[0], 150, 152);
		Assert.InRange(Me.resources[1], 75, 77);
	}

	[Fact]
	public void ShipyardBuildsEachShipType()
	{
		Map(2);
		Give(2000, 2000, 2000, 0, 500);
		IslandControl isl = Isl("Ilha Esquecida");
		Tap("Ilha Esquecida");
		string s = Play.Do("click Button-Shipyard");
		Assert.Contains("menu: 4\n", s);
		Assert.Contains("[Button-BuyShip] normal", s);
		// Keeps the first ship's name line. Two Next clicks bring it back and one Prev leaves it,
		// so map 2's shipyard cycles through two types.
		string cog = s.Substring(s.IndexOf("Text-ShipName"));
		cog = cog.Substring(0, cog.IndexOf('\n'));
		s = Play.Do("click Button-Next");
		Assert.DoesNotContain(cog, s);
		s = Play.Do("click Button-Next");
		Assert.Contains(cog, s);
		s = Play.Do("click Button-Prev");
		Assert.DoesNotContain(cog, s);
		s = Play.Do("click Button-BuyShip");
		Assert.Contains("menu: 0\n", s);
		// The ship costs about 200 gold (2000 down to 1800–1802), and shipInProgress holding 1
		// blocks a second order.
		Assert.InRange(Me.resources[0], 1800, 1802);
		Assert.Equal(1, isl.shipInProgress);
		Tap("Ilha Esquecida");
		s = Play.Do("click Button-Shipyard");
		Assert.Contains("Text-NeedsFortress: Already building ship!", s);
		Assert.Contains("[Button-BuyShip] disabled", s);
		Play.Do("click Button-Exit", "click Button-Exit");
		// The Boat count is taken before the run; ten seconds later there is one more, and the
		// player follows the new type 1 ship.
		int ships = GameObject.FindGameObjectsWithTag("Boat").Length;
		Run(10);
		Assert.Equal(ships + 1, GameObject.FindGameObjectsWithTag("Boat").Length);
		Assert.Equal(1, Me.shipToFollow.type);

		// With nothing left, buying is disabled and the first price turns red.
		Give(0, 0, 0, 0, 0);
		Tap("Ilha Esquecida");
		s = Play.Do("click Button-Shipyard");
		Assert.Contains("[Button-BuyShip] disabled", s);
		Assert.True(Red("Text-InfoPrice1"));
	}

	[Fact]
	public void MarketplaceSellsAndBuys()
	{
		Map(2);
		Give(1000, 100, 100, 100, 100);
		Tap("Ilha Esquecida");
		string s = Play.Do("click Button-Marketplace");
		Assert.Contains("menu: 6\n", s);
		Assert.Contains("[Button-AcceptSell] disabled", s);
		// For wood, stone, iron and steel (indexes 1 to 4), three Plus clicks sell 3 of the 100
		// units at resourceSellPrices[r] each. In buy mode, Plus, Plus, Minus then buys one unit
		// back at resourceBuyPrices[r], so the stock goes 100, 97, 98.
		for (int r = 1; r <= 4; r++)
		{
			Play.Do("click Switch-SellResources", "click Switch-Resources" + r);
			s = Play.Do("click Button-Plus", "click Button-Plus", "click Button-Plus");
			Assert.Contains("[Button-AcceptSell] normal", s);
			float gold = Me.resources[0];
			Play.Do("click Button-AcceptSell");
			Assert.Equal(gold + 3 * SeaEmpire3Engine.resourceSellPrices[r], Me.resources[0]);
			Assert.Equal(97, Me.resources[r]);
			Play.Do("click Switch-BuyResources");
			s = Play.Do("click Button-Plus", "click Button-Plus", "click Button-Minus");
			gold = Me.resources[0];
			s = Play.Do("click Button-AcceptSell");
			Assert.Equal(gold - SeaEmpire3Engine.resourceBuyPrices[r], Me.resources[0]);
			Assert.Equal(98, Me.resources[r]);
			Assert.Contains("Text-01-Gold: " + (int)Me.resources[0], s);
		}
		// The loop leaves steel selected with 98 units. Setting the slider to 10000 stops at that
		// whole stock, and Plus is disabled.
		s = Play.Do("click Switch-SellResources", "hover Button-Slider 10000");
		Assert.Contains("Text-SellDescription: Sell 98", s);
		Assert.Contains("[Button-Plus] disabled", s);
	}

	[Fact]
	public void ShipIsFollowedInspectedAndScrapped()
	{
		Map(2);
		// The second Boat is used; renaming it MyCog lets Tap and FindActive reach it by name.
		ShipControl cog = GameObject.FindGameObjectsWithTag("Boat")[1].GetComponent<ShipControl>();
		cog.gameObject.name = "MyCog";
		cog.resourcesLoaded[1] = 40;
		// The first tap makes it the followed ship; the second opens menu 50, which shows the 40
		// wood just loaded.
		Tap("MyCog");
		Assert.Same(cog, Me.shipToFollow);
		string s = Tap("MyCog");
		Assert.Contains("menu: 50\n", s);
		Assert.Contains("Res1Text: 40", s);
		Assert.Contains("[Button-ScrapShip] normal", s);
		float gold = Me.resources[0];
		s = Play.Do("click Button-ScrapShip");
		Assert.Contains("menu: 61\n", s);
		s = Play.Do("click Button-Close");
		// Scrapping pays 50 to 51 gold and sets sinking. Five seconds later the ship compares
		// equal to null.
		Assert.InRange(Me.resources[0], gold + 50, gold + 51);
		Assert.True(cog.sinking);
		// one ship, one sinking sound
		Assert.Equal(2, s.Split("sound: soundSinkingShip").Length);
		Run(5);
		Assert.True(cog == null);
	}

	[Fact]
	public void ShipSalvagesAWreck()
	{
		Map(2);
		// With no ship selected, the wreck's Close button is disabled. With the first Boat
		// selected, Close is clicked, and up to 40 seconds later menu 65 shows, at least 250 gold
		// has been paid and the wreck is gone.
		Me.SetSelectedShip(null);
		string s = Tap("Ship wreck");
		Assert.Contains("menu: 63\n", s);
		Assert.Contains("[Button-Close] disabled", s);
		Play.Do("click Button-Exit");
		Me.SetSelectedShip(GameObject.FindGameObjectsWithTag("Boat")[0].GetComponent<ShipControl>());
		Tap("Ship wreck");
		Play.Do("click Button-Close");
		float gold = Me.resources[0];
		s = RunUntil(65, 40);
		Assert.Contains("menu: 65\n", s);
		Play.Do("click Button-Close");
		Assert.True(Me.resources[0] >= gold + 250);
		Assert.True(GameHost.FindActive("Ship wreck") == null);
	}

	/// <summary>Names the first ship of `owner` and `type` (any type if -1) `name`.</summary>
	static ShipControl Ship(int owner, int type, string name)
	{
		// Takes the first match in FindGameObjectsWithTag order and gives null if there is none; a
		// caller reading .gameObject on that null throws NullReferenceException.
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Boat"))
		{
			ShipControl c = g.GetComponent<ShipControl>();
			if (c.ownerId == owner && (type == -1 || c.type == type))
			{
				g.name = name;
				return c;
			}
		}
		return null;
	}

	/// <summary>Creates a ship of `type` for the player beside `island` and names it.</summary>
	static ShipControl NewShip(int type, string island, string name)
	{
		// Made through GameInitAbstract on the GameEngine object, with owner 0, beside the island
		// found by name.
		GameObject g = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>().CreateShipAtIsland(type, 0, GameHost.FindActive(island));
		g.name = name;
		return g.GetComponent<ShipControl>();
	}

	/// <summary>Follows the ship `name` by tapping it.</summary>
	static void Follow(string name)
	{
		// The selection is cleared first, so the tap follows the ship rather than opening its
		// menu, which a second tap does in ShipIsFollowedInspectedAndScrapped.
		Me.SetSelectedShip(null);
		Tap(name);
		Assert.Equal(name, Me.shipToFollow.gameObject.name);
	}

	[Fact]
	public void HiddenPirateIslandSinksTheShipThatFindsIt()
	{
		// On map 18, Wood island hides its resources. Sending the type 0 ship to discover it ends
		// with menu 70, the island revealed and owned by id 10, and the ship sinking.
		Map(18);
		IslandControl isl = Isl("Wood island");
		isl.gameObject.name = "Hideout";
		Assert.True(isl.hiddenResources);
		ShipControl cog = Ship(0, 0, "MyCog");
		Follow("MyCog");
		string s = Tap("Hideout");
		Assert.Contains("Text-IslandName: Unknown Island", s);
		Play.Do("click Button-SendShipUndiscovered");
		s = RunUntil(70, 40);
		Assert.Contains("Ship was lost, but found new island", s);
		Assert.False(isl.hiddenResources);
		Assert.Equal(10, isl.ownerId);
		Assert.True(cog.sinking);
		Assert.DoesNotContain("log: Exception", s);
		Assert.Contains("menu: 0", Play.Do("click Button-Close"));
	}

	[Fact]
	public void ShipyardOffersTheShipTypesOfTheMap()
	{
		// Each pair holds a map id and the number of ship types its shipyard offers: map 4 offers
		// 3 and map 8 offers 4.
		int[,] maps = { { 4, 3 }, { 8, 4 } };
		for (int m = 0; m < 2; m++)
		{
			Map(maps[m, 0]);
			IslandControl isl = Isl("Wood island");
			isl.gameObject.name = "Home";
			// Wood island is made the player's with building 0 if it isn't already, then gets
			// building 2 before Button-Shipyard is clicked.
			if (isl.ownerId != 0)
			{
				isl.SetOwner(Me);
				isl.BuildBuilding(0);
			}
			isl.BuildBuilding(2);
			Give(5000, 5000, 5000, 0, 5000);
			Tap("Home");
			string s = Play.Do("click Button-Shipyard");
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			// Pages with Next until a name repeats. From the third type on, each one needs a
			// Fortress and cannot be bought.
			while (!names.Contains(Line(s, "Text-ShipName")))
			{
				names.Add(Line(s, "Text-ShipName"));
				if (names.Count > 2)
				{
					Assert.Contains("Text-NeedsFortress: Require Fortress!", s);
					Assert.Contains("[Button-BuyShip] disabled", s);
				}
				s = Play.Do("click Button-Next");
			}
			Assert.Equal(maps[m, 1], names.Count);
		}
		// Map 8 is still loaded after the loop. With building 5 added, Prev from the first type
		// reaches the fourth, which can now be bought, and the ship then followed is type 3.
		Play.Do("click Button-Exit", "click Button-Exit");
		Isl("Home").BuildBuilding(5);
		Tap("Home");
		Play.Do("click Button-Shipyard");
		string w = Play.Do("click Button-Prev");
		Assert.Contains("[Button-BuyShip] normal", w);
		Assert.DoesNotContain("Require Fortress!", w);
		Play.Do("click Button-BuyShip");
		Run(30);
		Assert.Equal(3, Me.shipToFollow.type);
		Assert.Equal(0, Me.shipToFollow.ownerId);
	}

	static string Line(string s, string key)
	{
		// Returns the text from the first key to the end of its line. A missing key or a missing
		// newline after it makes Substring throw ArgumentOutOfRangeException.
		s = s.Substring(s.IndexOf(key));
		return s.Substring(0, s.IndexOf('\n'));
	}

	[Fact]
	public void DiplomatBribesAnEnemyIsland()
	{
		Map(16);
		IslandControl isl = Isl("Grande Pedra");
		// On map 16, a type 2 ship is made beside Wood island and sent to Grande Pedra.
		NewShip(2, "Wood island", "MyDiplomat");
		Follow("MyDiplomat");
		string s = Tap("Grande Pedra");
		Assert.Contains("[Button-DiplomatSend] normal", s);
		Play.Do("click Button-DiplomatSend");
		// Gold is cut to 10 after sending, so when menu 3 opens the bribe is refused.
		Me.resources[0] = 10;
		s = RunUntil(3, 40);
		Assert.Contains("[Button-DiplomatBribe] disabled", s);
		string text = Line(s, "Text-SendDiplomatDescription: You don't have ");
		Assert.EndsWith(" gold!", text);
		// In "Text-SendDiplomatDescription: You don't have N gold!", word 4 is N. N must lie
		// within 10 below the island's total value.
		Assert.InRange(int.Parse(text.Split(' ')[4]), isl.islandTotalValue - 10, isl.islandTotalValue);
		Assert.True(Red("Text-SendDiplomatDescription"));
		Assert.DoesNotContain("[Button-WarriorSend]", s);
		Play.Do("click Button-Exit");
		// With the value plus 100 in gold, the bribe goes through. Gold drops by about the value,
		// the island's value doubles (within 20) and the ship is removed.
		Me.resources[0] = isl.islandTotalValue + 100;
		s = Tap("Grande Pedra");
		Assert.Contains("[Button-DiplomatBribe] normal", s);
		Assert.Contains("Text-SendDiplomatDescription: Bribing will cost you ", s);
		float gold = Me.resources[0];
		float value = isl.islandTotalValue;
		s = Play.Do("click Button-DiplomatBribe");
		Assert.Contains("menu: 0\n", s);
		Assert.Equal(0, isl.ownerId);
		Assert.InRange(Me.resources[0], gold - value - 10, gold - value + 10);
		Assert.InRange(isl.islandTotalValue, 2 * value, 2 * value + 20);
		Assert.True(GameHost.FindActive("MyDiplomat") == null);
		Assert.DoesNotContain("log: Exception", s);
	}

	[Fact]
	public void WarriorAttacksAnEnemyIsland()
	{
		Map(16);
		IslandControl isl = Isl("Grande Pedra");
		ShipControl w = NewShip(3, "Wood island", "MyWarrior");
		Follow("MyWarrior");
		string s = Tap("Grande Pedra");
		Assert.Contains("[Button-WarriorSend] normal", s);
		Play.Do("click Button-WarriorSend");
		float value = 0;
		// value is read before each second, so it holds the island value from just before menu 65
		// appears, and the halving is checked against it.
		for (int i = 0; i < 40 && !s.Contains("menu: 65\n"); i++)
		{
			value = isl.islandTotalValue;
			s = Run(1);
		}
		Assert.Contains("ENEMY ATTACKED", s);
		Assert.Contains("You attacked enemy, reducing", s);
		Assert.InRange(isl.islandTotalValue, value / 2, value / 2 + 10);
		// After the attack the island keeps owner 3, and the warrior sinks.
		Assert.Equal(3, isl.ownerId);
		Assert.True(w.sinking);
		Assert.DoesNotContain("log: Exception", s);
	}

	[Fact]
	public void WarriorTakesAPirateIsland()
	{
		Map(5);
		IslandControl isl = Isl("Stone island#2");
		isl.gameObject.name = "Lair";
		// This island has owner 10. A type 1 ship cannot be sent against it, but a type 3 ship
		// made beside MEGA Iron island can.
		Assert.Equal(10, isl.ownerId);
		Follow(Ship(0, 1, "MyPinasse").gameObject.name);
		string s = Tap("Lair");
		Assert.Contains("menu: 8\n", s);
		Assert.Contains("[Button-WarriorSend] disabled", s);
		Play.Do("click Button-Exit");
		NewShip(3, "MEGA Iron island", "MyWarrior");
		Follow("MyWarrior");
		s = Tap("Lair");
		Assert.Contains("[Button-WarriorSend] normal", s);
		Play.Do("click Button-WarriorSend");
		float[] before = (float[])Me.resources.Clone();
		s = RunUntil(68, 40);
		Assert.Contains("menu: 68\n", s);
		// Taking the island pays 200 gold, wood and stone, less building 0's price in each (within
		// one), and leaves building 0 in progress.
		for (int r = 0; r < 3; r++)
		{
			Assert.InRange(Me.resources[r], before[r] + 199 - SeaEmpire3Engine.buildingPrices[0, r], before[r] + 201 - SeaEmpire3Engine.buildingPrices[0, r]);
		}
		Assert.Equal(0, isl.ownerId);
		Assert.Equal(0, isl.buildingInProgress);
		Assert.True(GameHost.FindActive("MyWarrior") == null);
		Assert.DoesNotContain("log: Exception", s);
	}

	[Fact]
	public void CastawaysAreRescuedOnTheirMaps()
	{
		// Maps with castaways: map 14 has five to rescue, the others one each.
		int[] maps = { 3, 10, 11, 12, 14, 16, 18 };
		foreach (int id in maps)
		{
			Map(id);
			int islands = GameObject.FindGameObjectsWithTag("Island").Length;
			Ship(0, -1, "MyShip");
			int rescues = id == 14 ? 5 : 1;
			string s = "";
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			for (int k = 0; k < rescues; k++)
			{
				Follow("MyShip");
				s = Tap("Castaway");
				Assert.Contains("menu: 63\n", s);
				Play.Do("click Button-Close");
				// Maps 3, 16 and 18 end a rescue with menu 64; the others end it with menu 65.
				s = RunUntil(id == 3 || id >= 16 ? 64 : 65, 60);
				Assert.Contains("menu: " + (id == 3 || id >= 16 ? 64 : 65) + "\n", s);
				Assert.DoesNotContain("log: Exception", s);
				// Each rescue on a map must show an Info text not yet seen on that map.
				Assert.DoesNotContain(Line(s, "Text-Info"), texts);
				texts.Add(Line(s, "Text-Info"));
				// On maps 3 and 16 the selected object is a new island of type 100; on map 18 it
				// is a revealed island of owner 10.
				IslandControl found = SeaEmpire3Engine.selectedObject == null ? null : SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
				if (id == 3 || id == 16)
				{
					Assert.Equal(100, found.islandType);
				}
				if (id == 18)
				{
					Assert.Equal(10, found.ownerId);
					Assert.False(found.hiddenResources);
				}
				Play.Do("click Button-Close");
			}
			int added = GameObject.FindGameObjectsWithTag("Island").Length - islands;
			// Islands added per map: 3 on map 11, 1 on maps 3 and 16, and none elsewhere. On map
			// 12 the three MEGA islands end up revealed.
			Assert.Equal(id == 11 ? 3 : id == 3 || id == 16 ? 1 : 0, added);
			if (id == 12)
			{
				Assert.False(Isl("MEGA Iron island").hiddenResources);
				Assert.False(Isl("MEGA Stone island").hiddenResources);
				Assert.False(Isl("MEGA Wood island").hiddenResources);
			}
		}
	}
}
