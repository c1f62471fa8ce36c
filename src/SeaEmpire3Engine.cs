using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Global state shared by the menu and game scenes: the balance tables, the running game, the
/// saved profile, and the engine step that drives islands, computer players and the win check.
/// Resources: 0 gold, 1 wood, 2 stone, 3 iron, 4 steel. Buildings: 0 village, 1 marketplace,
/// 2 shipyard, 3 miner's house, 4 foundry, 5 fortress. Ships: 0 cog, 1 pinasse, 2 diplomat,
/// 3 warrior. Times are game-seconds; one day is 4 game-seconds.
/// </summary>
public static class SeaEmpire3Engine
{
	#region balance tables

	// Not const: GameInitAbstract writes it. It must be 5 already at static init, since
	// MenuInfoSmall sizes arrays from it in field initialisers.
	public static int resourcesCount = 5;
	public const int buildingsCount = 6;
	public const int shipsCount = 4;

	public const int resCoal = BaseOrder.resCoal;
	public const int resPlates = BaseOrder.resPlates;

	public const int buildingVillage = BaseOrder.buildingVillage;
	public const int buildingsShipYard = BaseOrder.buildingShipYard;
	public const int buildingsFoundry = BaseOrder.buildingFoundry;
	public const int buildingsFortress = BaseOrder.buildingFortress;

	/// <summary>
	/// Price per building, columns gold, wood, stone, iron, steel. Iron is never shown, so it
	/// stays 0. Demolition refunds half by integer division.
	/// </summary>
	public static int[,] buildingPrices = new int[,]
	{
		{ 150, 100, 100, 0, 0 },	//village
		{ 100, 150,  50, 0, 0 },	//marketplace
		{ 200, 200, 100, 0, 0 },	//shipyard
		{ 150, 100, 150, 0, 0 },	//miner's house
		{ 300, 100, 200, 0, 0 },	//foundry
		{ 500, 200, 400, 0, 50 }	//fortress
	};

	/// <summary>
	/// Gold per game-second for each built building, added to the island's gold growth. Positive
	/// is income, negative is upkeep; the menus show it times 4 per day.
	/// </summary>
	public static float[] buildingOperatingPrices = new float[] { 1.0f, 0.5f, -0.25f, -0.25f, -0.5f, -0.75f };

	/// <summary>
	/// Added to the island value (the bribe price) when the building is finished.
	/// </summary>
	public static int[] buildingValues = new int[] { 200, 100, 200, 150, 250, 500 };

	public static float[] buildingConstructionTimes = new float[] { 6f, 8f, 10f, 8f, 12f, 16f };

	/// <summary>
	/// Price per ship, columns gold, wood, steel (resources 0, 1 and 4). Selling refunds half.
	/// </summary>
	public static int[,] shipPrices = new int[,]
	{
		{ 100, 100, 0 },	//cog
		{ 200, 150, 0 },	//pinasse
		{ 300, 100, 50 },	//diplomat
		{ 400, 200, 100 }	//warrior
	};

	public static int[] shipCapacities = new int[] { 50, 100, 20, 30 };

	/// <summary>
	/// Knots; a ship's top speed is a tenth of this in units per game-second.
	/// </summary>
	public static float[] shipSpeeds = new float[] { 15f, 20f, 25f, 22f };

	public static float[] shipConstructionTimes = new float[] { 6f, 8f, 8f, 10f };

	/// <summary>
	/// Gold per unit. Gold itself is not traded; its 1 makes gold income raise island value.
	/// </summary>
	public static int[] resourceSellPrices = new int[] { 1, 1, 2, 3, 8 };
	public static int[] resourceBuyPrices = new int[] { 1, 2, 4, 6, 16 };

	/// <summary>
	/// Resource ids the computer players cycle through for mining and settling.
	/// </summary>
	public static int[] resourceMiningOrder = new int[] { 0, 1, 2, 3 };

	// Sailing ships are steered by forces on the water plane and turned by code.
	public static RigidbodyConstraints constrainsShipMoving = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
	public static RigidbodyConstraints constrainsShipLanded = RigidbodyConstraints.FreezeAll;

	#endregion

	#region running game

	/// <summary>
	/// -1 menu, 0..24 campaign map, 99 load the saved game, 100 random map.
	/// </summary>
	public static int currentGameId = -1;
	public static PlayerControl currentPlayer = null;
	public static int currentPlayerId = -1;
	public static GameObject selectedObject = null;

	public static WinningConditions winConditions = null;
	public static GameEvents gameEvents = null;
	public static MenuStatusBar statusBar = null;
	public static AudioManager Audio = null;

	public static float globalGameTime = 0f;
	/// <summary>
	/// 0 paused, 1 play, 2 fast.
	/// </summary>
	public static float speedMultiplier = 0f;
	public static float speedBeforePause = 1f;
	public static bool gamePaused = true;
	public static bool mapInitialized = false;
	public static int playersCount = 0;

	/// <summary>
	/// Unowned islands where a village can be founded.
	/// </summary>
	public static List<IslandControl> islandsToSettle = new List<IslandControl>();
	/// <summary>
	/// Unowned islands that grow something for cargo ships.
	/// </summary>
	public static List<IslandControl> islandsForResources = new List<IslandControl>();

	public static int currentGameTimeToBeat = 1000;

	/// <summary>
	/// 0 none, 1 requested, 2 loading, 3 shown (GoogleMobileAdsClass).
	/// </summary>
	public static int requestToShowAdvert = 0;
	public static BannerView bannerView = null;

	#endregion

	#region profile

	public static int fullVersion = 0;
	public static int showedFullVersionInfo = 0;
	public static int campaignMaxMapPlayed = 0;
	public static int campaignMapPlayedLastTime = 0;
	/// <summary>
	/// Best stars per campaign map: 0 none, 1 bronze, 2 silver, 3 gold.
	/// </summary>
	public static int[] campaignMapsWon = new int[campaignMapsCount];
	public static int tutorialMaxViewed = 0;
	public static int gameSaved = 0;
	/// <summary>
	/// Set when a campaign game is left, so the menu opens on the campaign screen. Not saved.
	/// </summary>
	public static bool playedCampaignBefore = false;
	public static int settingsSoundsEnabled = 1;
	public static int settingsGraphicEnabled = 1;
	public static string language = "EN";
	public static int randomMapIslandsCount = 10;
	public static int randomMapPlayersCount = 2;
	public static int randomMapPirates = 1;
	public static int randomMapHiddenIslands = 1;

	#endregion

	#region engine state

	private const int campaignMapsCount = 25;
	// Computer players act once per game-second.
	private const float playerJobInterval = 1f;
	// Ships and island growth of a player without money run at half pace.
	private const float noMoneySpeedMultiplier = 0.5f;
	private const string saveGameKey = "saveGame";

	private static float lastEngineTime = 0f;
	private static float playerJobTime = 0f;
	private static bool gameEndShown = false;

	#endregion

	#region engine step

	/// <summary>
	/// One engine step. GameEngine calls it every frame while the game runs, MenuEngine every
	/// frame for the backdrop. The game time since the last step goes to every island.
	/// </summary>
	public static void UpdateEngine()
	{
		if (!mapInitialized)
		{
			lastEngineTime = globalGameTime;
			return;
		}

		float time = globalGameTime - lastEngineTime;
		lastEngineTime = globalGameTime;
		if (time < 0f)
		{
			time = 0f;
		}

		//Islands: construction, growth and income
		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject isl in islands)
		{
			IslandControl islCtrl = isl.GetComponent<IslandControl>();
			if (islCtrl != null && islCtrl.resources != null)
			{
				islCtrl.UpdateIsland(time);
			}
		}

		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");

		//Computer players and pirates
		playerJobTime += time;
		if (playerJobTime >= playerJobInterval)
		{
			UpdateAvailableIslands();
			foreach (GameObject pl in players)
			{
				PlayerControl plCtrl = pl.GetComponent<PlayerControl>();
				if (plCtrl != null)
				{
					plCtrl.DoPlayerJob(playerJobTime);
				}
			}
			playerJobTime = 0f;
		}

		//Money shortage
		foreach (GameObject pl in players)
		{
			CheckMoneyShortage(pl.GetComponent<PlayerControl>());
		}

		//Win or loss, only in a game
		if (currentGameId != -1 && !gameEndShown && winConditions != null && currentPlayer != null)
		{
			winConditions.CheckWinningConditions();
			if (winConditions.gameEnd)
			{
				// The clock stops before the game-end dialog checks the time objective again.
				gameEndShown = true;
				PauseGame();
				SeaEmpire3Menus.AddMenuToShow(101);
			}
		}

		if (statusBar != null)
		{
			statusBar.UpdateResourcesCount();
		}

		if (gameEvents != null && !gameEndShown)
		{
			gameEvents.CheckGameEvents();
		}
	}

	/// <summary>
	/// A player whose gold falls below 0 gets half pace for ships and islands until the gold is
	/// back to 0 or more. The local player is told once per shortage (menu 66).
	/// </summary>
	private static void CheckMoneyShortage(PlayerControl pl)
	{
		if (pl == null || pl.resources == null)
		{
			return;
		}

		if (!pl.playerNoMoney && pl.resources[BaseOrder.resGold] < 0f)
		{
			pl.playerNoMoney = true;
			pl.playerSpeedMultiplier = noMoneySpeedMultiplier;
			pl.RecalculateShipsCount();
			pl.UpdateSpeeds();

			if (currentGameId != -1 && pl.id == currentPlayerId)
			{
				GameObject dialog = GameObject.Find("GUI-INFO-DIALOG-SMALL");
				if (dialog != null)
				{
					MenuInfoSmall menuInfoSmall = dialog.GetComponent<MenuInfoSmall>();
					menuInfoSmall.SetTexts(SeaEmpire3Strings.stringsMenuInfoSmall[23], SeaEmpire3Strings.stringsMenuInfoSmall[24]);
					SeaEmpire3Menus.AddMenuToShow(66);
				}
			}
		}
		else if (pl.playerNoMoney && pl.resources[BaseOrder.resGold] >= 0f)
		{
			pl.playerNoMoney = false;
			pl.playerSpeedMultiplier = 1f;
			pl.RecalculateShipsCount();
			pl.UpdateSpeeds();
		}
	}

	#endregion

	#region game speed

	/// <summary>
	/// Dialogs pause the game. The speed before the first pause is kept for UnPauseGame, so
	/// nested dialogs do not lose it.
	/// </summary>
	public static void PauseGame()
	{
		if (!gamePaused)
		{
			speedBeforePause = speedMultiplier;
		}
		speedMultiplier = 0f;
		gamePaused = true;

		UpdateShipSpeeds();

		if (statusBar != null)
		{
			statusBar.SetButtonsDisable(true);
		}
	}

	public static void UnPauseGame()
	{
		speedMultiplier = speedBeforePause;
		gamePaused = false;

		UpdateShipSpeeds();

		// Re-enabling the buttons also marks the current speed button.
		if (statusBar != null)
		{
			statusBar.SetButtonsDisable(false);
		}
	}

	/// <summary>
	/// Pause, play and fast buttons: 0, 1 or 2.
	/// </summary>
	public static void SetGameSpeed(float speed)
	{
		speedMultiplier = speed;
		speedBeforePause = speed;
		gamePaused = false;

		UpdateShipSpeeds();

		if (statusBar != null)
		{
			statusBar.UpdateButtonSpeed();
			statusBar.UpdateResourcesCount();
		}
	}

	/// <summary>
	/// Ships read the pace only here: at 0 they store and stop their velocity, otherwise they get
	/// it back. Ships without an owner are being removed.
	/// </summary>
	private static void UpdateShipSpeeds()
	{
		GameObject[] boats = GameObject.FindGameObjectsWithTag("Boat");
		foreach (GameObject boat in boats)
		{
			ShipControl shp = boat.GetComponent<ShipControl>();
			if (shp != null && shp.owner != null)
			{
				shp.SetGameSpeedMultiplier();
			}
		}
	}

	#endregion

	#region game setup

	/// <summary>
	/// The local player. Null is allowed (a save without a matching player) and gives id -1.
	/// </summary>
	public static void SetCurrentPlayer(GameObject player)
	{
		currentPlayer = null;
		if (player != null)
		{
			currentPlayer = player.GetComponent<PlayerControl>();
		}

		if (currentPlayer != null)
		{
			currentPlayerId = currentPlayer.id;
		}
		else
		{
			currentPlayerId = -1;
		}

		if (statusBar != null)
		{
			statusBar.UpdateResourcesCount();
		}
	}

	/// <summary>
	/// Called before a map is built and again after it. Resets the per-map engine state only;
	/// the game clock, the players, the map id, the objectives and events, the speed and the
	/// profile are set by the callers and kept.
	/// </summary>
	public static void InitializeGameVariables()
	{
		islandsToSettle = new List<IslandControl>();
		islandsForResources = new List<IslandControl>();

		lastEngineTime = globalGameTime;
		playerJobTime = 0f;
		gameEndShown = false;

		// Maps and the loader write resourcesGrowBase directly, so growth is recalculated from it.
		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject isl in islands)
		{
			IslandControl islCtrl = isl.GetComponent<IslandControl>();
			if (islCtrl != null && islCtrl.resourcesGrowBase != null && islCtrl.buildingsBuilt != null)
			{
				islCtrl.RecalculateResourceGrow();
			}
		}
	}

	#endregion

	#region profile

	/// <summary>
	/// Loads the profile from PlayerPrefs; keys that are missing give the first-start values.
	/// Calling it again gives the same result. playedCampaignBefore is not touched.
	/// </summary>
	public static void InitializeSE3Variables()
	{
		fullVersion = PlayerPrefs.GetInt("FullVersion", 0);
		showedFullVersionInfo = PlayerPrefs.GetInt("showedFullVersionInfo", 0);

		campaignMaxMapPlayed = PlayerPrefs.GetInt("campaignMaxMapPlayed", 0);
		if (campaignMaxMapPlayed < 0)
		{
			campaignMaxMapPlayed = 0;
		}
		if (campaignMaxMapPlayed > campaignMapsCount)
		{
			campaignMaxMapPlayed = campaignMapsCount;
		}

		campaignMapPlayedLastTime = PlayerPrefs.GetInt("campaignMapPlayedLastTime", 0);
		if (campaignMapPlayedLastTime < 0 || campaignMapPlayedLastTime >= campaignMapsCount)
		{
			campaignMapPlayedLastTime = 0;
		}

		// Stars are kept as one string, e.g. "3;2;0;...".
		campaignMapsWon = new int[campaignMapsCount];
		string[] stars = PlayerPrefs.GetString("campaignMapsWon", string.Empty).Split(';');
		for (int i = 0; i < campaignMapsCount && i < stars.Length; i++)
		{
			int value = 0;
			if (int.TryParse(stars[i], out value))
			{
				campaignMapsWon[i] = value;
			}
		}

		tutorialMaxViewed = PlayerPrefs.GetInt("tutorialMaxViewed", 0);
		if (tutorialMaxViewed < 0)
		{
			tutorialMaxViewed = 0;
		}

		gameSaved = PlayerPrefs.GetInt("gameSaved", 0);

		settingsSoundsEnabled = PlayerPrefs.GetInt("settingsSoundsEnabled", 1);
		settingsGraphicEnabled = PlayerPrefs.GetInt("settingsGraphicEnabled", 1);
		language = PlayerPrefs.GetString("language", "EN");

		randomMapIslandsCount = PlayerPrefs.GetInt("randomMapIslandsCount", 10);
		randomMapPlayersCount = PlayerPrefs.GetInt("randomMapPlayersCount", 2);
		randomMapPirates = PlayerPrefs.GetInt("randomMapPirates", 1);
		randomMapHiddenIslands = PlayerPrefs.GetInt("randomMapHiddenIslands", 1);

		if (Audio != null)
		{
			Audio.SetSoundsEnabled(settingsSoundsEnabled);
		}
	}

	/// <summary>
	/// Writes the profile under the same keys InitializeSE3Variables reads.
	/// </summary>
	public static void SaveSE3Variables()
	{
		// A purchase is never taken back by saving.
		if (fullVersion == 1)
		{
			PlayerPrefs.SetInt("FullVersion", 1);
		}
		PlayerPrefs.SetInt("showedFullVersionInfo", showedFullVersionInfo);

		PlayerPrefs.SetInt("campaignMaxMapPlayed", campaignMaxMapPlayed);
		PlayerPrefs.SetInt("campaignMapPlayedLastTime", campaignMapPlayedLastTime);

		PlayerPrefs.SetString("campaignMapsWon", JoinValues(campaignMapsWon, campaignMapsCount));

		PlayerPrefs.SetInt("tutorialMaxViewed", tutorialMaxViewed);
		PlayerPrefs.SetInt("gameSaved", gameSaved);

		PlayerPrefs.SetInt("settingsSoundsEnabled", settingsSoundsEnabled);
		PlayerPrefs.SetInt("settingsGraphicEnabled", settingsGraphicEnabled);
		PlayerPrefs.SetString("language", language);

		PlayerPrefs.SetInt("randomMapIslandsCount", randomMapIslandsCount);
		PlayerPrefs.SetInt("randomMapPlayersCount", randomMapPlayersCount);
		PlayerPrefs.SetInt("randomMapPirates", randomMapPirates);
		PlayerPrefs.SetInt("randomMapHiddenIslands", randomMapHiddenIslands);

		PlayerPrefs.Save();
	}

	public static void SetSoundsEnabled(int enabled)
	{
		settingsSoundsEnabled = enabled;
		if (Audio != null)
		{
			Audio.SetSoundsEnabled(enabled);
		}

		PlayerPrefs.SetInt("settingsSoundsEnabled", settingsSoundsEnabled);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The strings are rebuilt at once, because the settings screen redraws right after.
	/// </summary>
	public static void SetLanguage(string code)
	{
		language = code;
		SeaEmpire3Strings.InitCurrentStrings();

		PlayerPrefs.SetString("language", language);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Extra graphics are ship waves, island flags, foundry smoke and cargo crates; ships and
	/// islands read the setting when they are made or redrawn.
	/// </summary>
	public static void SetExtraGraphicEnabled(int enabled)
	{
		settingsGraphicEnabled = enabled;

		PlayerPrefs.SetInt("settingsGraphicEnabled", settingsGraphicEnabled);
		PlayerPrefs.Save();
	}

	#endregion

	#region save game

	/// <summary>
	/// Writes the running game in the line format GameInitLoad reads: to PlayerPrefs "saveGame",
	/// or on Android to saveGame.xml in the data folder. Objects get fresh ids: islands 0..n-1,
	/// then sea objects, players and ships. Only campaign and random games are saved.
	/// </summary>
	public static void SaveGame()
	{
		if (!mapInitialized)
		{
			return;
		}
		if (!((currentGameId >= 0 && currentGameId < campaignMapsCount) || currentGameId == 100))
		{
			return;
		}

		//Collect what is saved
		List<PlayerControl> players = new List<PlayerControl>();
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Player");
		foreach (GameObject obj in objs)
		{
			PlayerControl plCtrl = obj.GetComponent<PlayerControl>();
			if (plCtrl != null && plCtrl.resources != null)
			{
				players.Add(plCtrl);
			}
		}

		// The loader can only build these island types.
		List<IslandControl> islands = new List<IslandControl>();
		objs = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject obj in objs)
		{
			IslandControl islCtrl = obj.GetComponent<IslandControl>();
			if (islCtrl != null && islCtrl.resources != null && IsLoadableIslandType(islCtrl.islandType))
			{
				islands.Add(islCtrl);
			}
		}

		// Only wrecks (1) and castaways (2) can be loaded.
		List<GameObjectControl> seaObjects = new List<GameObjectControl>();
		GameObjectControl[] seaObjs = Object.FindObjectsOfType<GameObjectControl>();
		foreach (GameObjectControl seaObj in seaObjs)
		{
			if (seaObj.objectType == 1 || seaObj.objectType == 2)
			{
				seaObjects.Add(seaObj);
			}
		}

		// Sold and sinking ships have no owner id any more.
		List<ShipControl> ships = new List<ShipControl>();
		objs = GameObject.FindGameObjectsWithTag("Boat");
		foreach (GameObject obj in objs)
		{
			ShipControl shp = obj.GetComponent<ShipControl>();
			if (shp != null && shp.owner != null && shp.ownerId != -1 && !shp.sinking)
			{
				ships.Add(shp);
			}
		}

		int seaObjectIdFirst = islands.Count;
		int playerIdFirst = seaObjectIdFirst + seaObjects.Count;
		int shipIdFirst = playerIdFirst + players.Count;

		//Write
		List<string> lines = new List<string>();
		lines.Add("<saveGame>");
		AddInteger(lines, "mapId", currentGameId);
		AddInteger(lines, "playerId", currentPlayerId);
		AddFloat(lines, "time", globalGameTime);

		AddInteger(lines, "playersCount", players.Count);
		for (int i = 0; i < players.Count; i++)
		{
			PlayerControl pl = players[i];
			string key = "player_" + i + "_";
			// Ships find their owner by this name.
			AddString(lines, key + "name", "Player_" + pl.id);
			AddInteger(lines, key + "id", pl.id);
			AddInteger(lines, key + "ai", pl.ai);
			int shipFollowId = -1;
			int shipFollowPos = ships.IndexOf(pl.shipToFollow);
			if (pl.shipToFollow != null && shipFollowPos != -1)
			{
				shipFollowId = shipIdFirst + shipFollowPos;
			}
			AddInteger(lines, key + "shipFollowId", shipFollowId);
			AddInteger(lines, key + "globalId", playerIdFirst + i);
			AddFloatArray(lines, key + "resources", pl.resources);
		}

		AddInteger(lines, "islandsCount", islands.Count);
		for (int i = 0; i < islands.Count; i++)
		{
			IslandControl isl = islands[i];
			string key = "island_" + i + "_";
			// A visible name is also the object's name, which objectives and events look up.
			if (isl.islandNameVisible)
			{
				AddString(lines, key + "name", isl.gameObject.name);
			}
			else
			{
				AddString(lines, key + "name", isl.islandName);
			}
			AddInteger(lines, key + "id", i);
			AddInteger(lines, key + "type", isl.islandType);
			if (isl.owner != null)
			{
				AddInteger(lines, key + "ownerId", isl.ownerId);
			}
			else
			{
				AddInteger(lines, key + "ownerId", -1);
			}
			AddInteger(lines, key + "buildingIdInProgress", isl.buildingInProgress);
			AddInteger(lines, key + "shipIdInProgress", isl.shipInProgress);
			AddInteger(lines, key + "globalId", i);
			if (isl.islandNameVisible)
			{
				AddInteger(lines, key + "nameVisible", 1);
			}
			else
			{
				AddInteger(lines, key + "nameVisible", 0);
			}
			AddFloat(lines, key + "x", isl.transform.position.x);
			AddFloat(lines, key + "y", isl.transform.position.z);
			AddFloat(lines, key + "rot", isl.transform.rotation.eulerAngles.y);
			AddFloat(lines, key + "capacity", isl.resourceCapacityMax);
			AddFloat(lines, key + "buildingProgress", isl.buildingProgress);
			AddFloat(lines, key + "buildingProgressTotal", isl.buildingProgressTotal);
			AddFloat(lines, key + "shipProgress", isl.shipProgress);
			AddFloat(lines, key + "shipProgressTotal", isl.shipProgressTotal);
			AddIntArray(lines, key + "buildings", isl.buildingsBuilt, buildingsCount);
			AddFloatArray(lines, key + "resources", isl.resources);
			AddFloatArray(lines, key + "grow", isl.resourcesGrowBase);
		}

		AddInteger(lines, "seaObjectsCount", seaObjects.Count);
		for (int i = 0; i < seaObjects.Count; i++)
		{
			GameObjectControl seaObj = seaObjects[i];
			string key = "seaObject_" + i + "_";
			AddString(lines, key + "headline", seaObj.textHeadline);
			AddString(lines, key + "info", seaObj.textInfo);
			AddInteger(lines, key + "type", seaObj.objectType);
			AddInteger(lines, key + "globalId", seaObjectIdFirst + i);
			AddInteger(lines, key + "actionType", seaObj.actionType);
			AddFloat(lines, key + "x", seaObj.transform.position.x);
			AddFloat(lines, key + "y", seaObj.transform.position.z);
			AddFloat(lines, key + "rot", seaObj.transform.rotation.eulerAngles.y);
			// Wrecks carry two amounts; the rest is padded with 0.
			AddIntArray(lines, key + "resources", seaObj.resCounts, resourcesCount);
		}

		AddInteger(lines, "shipsCount", ships.Count);
		for (int i = 0; i < ships.Count; i++)
		{
			ShipControl shp = ships[i];
			string key = "ship_" + i + "_";
			AddInteger(lines, key + "type", shp.type);
			AddInteger(lines, key + "ownerId", shp.ownerId);
			AddInteger(lines, key + "globalId", shipIdFirst + i);
			AddInteger(lines, key + "islResGlobalId", GetIslandSaveId(islands, shp.islandResource));
			// A ship resting at an island is not sent there again on load.
			int dstId = -1;
			if (!(shp.landed && !shp.moving))
			{
				dstId = GetIslandSaveId(islands, shp.islandDst);
				if (dstId == -1 && shp.islandDst != null)
				{
					for (int j = 0; j < seaObjects.Count; j++)
					{
						if (seaObjects[j].gameObject == shp.islandDst)
						{
							dstId = seaObjectIdFirst + j;
						}
					}
				}
			}
			AddInteger(lines, key + "islDstGlobalId", dstId);
			AddInteger(lines, key + "islHomeGlobalId", GetIslandSaveId(islands, shp.islandHome));
			AddFloat(lines, key + "x", shp.transform.position.x);
			AddFloat(lines, key + "y", shp.transform.position.z);
			AddFloat(lines, key + "rot", shp.transform.rotation.eulerAngles.y);
			AddFloatArray(lines, key + "resources", shp.resourcesLoaded);
		}
		lines.Add("</saveGame>");

		string text = string.Join("\r\n", lines.ToArray());

		if (Application.platform != RuntimePlatform.Android)
		{
			PlayerPrefs.SetString(saveGameKey, text);
			PlayerPrefs.Save();
		}
		else
		{
			try
			{
				System.IO.File.WriteAllText(GetSaveFilePath(saveGameKey), text);
			}
			catch (System.Exception e)
			{
				Debug.Log("SaveGame failed: " + e.Message);
				return;
			}
		}

		gameSaved = 1;
		SaveSE3Variables();
	}

	/// <summary>
	/// Android only: the text SaveGame wrote for name, or an empty string when there is none.
	/// </summary>
	public static string LoadXMLcontentFromSdCard(string name)
	{
		string path = GetSaveFilePath(name);
		try
		{
			if (System.IO.File.Exists(path))
			{
				return System.IO.File.ReadAllText(path);
			}
		}
		catch (System.Exception e)
		{
			Debug.Log("Loading " + path + " failed: " + e.Message);
		}
		return string.Empty;
	}

	private static string GetSaveFilePath(string name)
	{
		return Application.persistentDataPath + "/" + name + ".xml";
	}

	/// <summary>
	/// The types GameInitAbstract.CreateIsland can build.
	/// </summary>
	private static bool IsLoadableIslandType(int type)
	{
		int family = type % 100;
		int series = type - family;
		if (series != 0 && series != 100 && series != 500)
		{
			return false;
		}
		if (series == 100 && (family == 0 || family == 10))
		{
			return true;
		}
		return (family >= 1 && family <= 3) || (family >= 11 && family <= 13);
	}

	private static int GetIslandSaveId(List<IslandControl> islands, GameObject obj)
	{
		if (obj == null)
		{
			return -1;
		}
		for (int i = 0; i < islands.Count; i++)
		{
			if (islands[i].gameObject == obj)
			{
				return i;
			}
		}
		return -1;
	}

	// Numbers use the current culture, as GameInitLoad parses them.
	private static void AddInteger(List<string> lines, string key, int value)
	{
		lines.Add("<integer key=\"" + key + "\" value=\"" + value + "\"/>");
	}

	private static void AddFloat(List<string> lines, string key, float value)
	{
		lines.Add("<float key=\"" + key + "\" value=\"" + value + "\"/>");
	}

	/// <summary>
	/// Quotes and line breaks of the save format are taken out of the text.
	/// </summary>
	private static void AddString(List<string> lines, string key, string value)
	{
		string text = string.Empty;
		if (value != null)
		{
			text = value.Replace("\r\n", "\n").Replace("\"", "'");
		}
		lines.Add("<string key=\"" + key + "\" value=\"" + text + "\"/>");
	}

	/// <summary>
	/// Always size values, padded with 0.
	/// </summary>
	private static void AddIntArray(List<string> lines, string key, int[] values, int size)
	{
		lines.Add("<iArray key=\"" + key + "\" size=\"" + size + "\" values=\"" + JoinValues(values, size) + "\"/>");
	}

	/// <summary>
	/// Always resourcesCount values: the loader copies ship cargo with the length of the last
	/// float array it read.
	/// </summary>
	private static void AddFloatArray(List<string> lines, string key, float[] values)
	{
		lines.Add("<fArray key=\"" + key + "\" size=\"" + resourcesCount + "\" values=\"" + JoinValues(values, resourcesCount) + "\"/>");
	}

	/// <summary>
	/// The first size values joined by ';', missing ones written as 0.
	/// </summary>
	private static string JoinValues<T>(T[] values, int size)
	{
		string text = string.Empty;
		for (int i = 0; i < size; i++)
		{
			if (i > 0)
			{
				text += ";";
			}
			if (values != null && i < values.Length)
			{
				text += "" + values[i];
			}
			else
			{
				text += "0";
			}
		}
		return text;
	}

	#endregion

	#region scenes, ads and camera

	/// <summary>
	/// Leaves the game for the menu scene without saving the game; the profile is saved.
	/// </summary>
	public static void SwitchToMainMenu()
	{
		SeaEmpire3Menus.ClearMenuBuffer();

		playedCampaignBefore = (currentGameId >= 0 && currentGameId < campaignMapsCount);

		if (bannerView != null)
		{
			bannerView.Hide();
		}
		requestToShowAdvert = 0;

		currentGameId = -1;
		selectedObject = null;

		SaveSE3Variables();

		Application.LoadLevel("Menu");
	}

	/// <summary>
	/// Requests the banner in the free version; GoogleMobileAdsClass loads and shows it.
	/// </summary>
	public static void ShowAdvertIfPossible()
	{
		if (fullVersion == 0 && requestToShowAdvert == 0)
		{
			requestToShowAdvert = 1;
		}
	}

	/// <summary>
	/// Centres the camera on selectedObject at its current height. The camera looks north, so it
	/// stands 10 units south of the object.
	/// </summary>
	public static void ShowCurrentObjectToCamera()
	{
		if (selectedObject == null)
		{
			return;
		}
		GameObject cam = GameObject.Find("CameraMain");
		if (cam == null)
		{
			return;
		}

		Vector3 objPos = selectedObject.transform.position;
		cam.transform.position = new Vector3(objPos.x, cam.transform.position.y, objPos.z - 10f);
	}

	/// <summary>
	/// Day 1 is the first 4 game-seconds.
	/// </summary>
	public static int GetGameDay()
	{
		return (int)(globalGameTime / 4f) + 1;
	}

	#endregion

	#region island search

	/// <summary>
	/// Rebuilds both island lists from the islands in the scene. It also runs while a map is
	/// still being built.
	/// </summary>
	public static void UpdateAvailableIslands()
	{
		List<IslandControl> toSettle = new List<IslandControl>();
		List<IslandControl> forResources = new List<IslandControl>();

		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject isl in islands)
		{
			IslandControl islCtrl = isl.GetComponent<IslandControl>();
			if (islCtrl == null || islCtrl.buildingsEnabled == null || islCtrl.buildingsBuilt == null || islCtrl.resourcesGrowBase == null)
			{
				continue;
			}
			if (islCtrl.ownerId != -1)
			{
				continue;
			}

			// Hidden islands count too; a village uncovers them.
			if (islCtrl.buildingsEnabled[buildingVillage] && islCtrl.buildingsBuilt[buildingVillage] == 0)
			{
				toSettle.Add(islCtrl);
			}

			for (int r = 0; r < islCtrl.resourcesGrowBase.Length; r++)
			{
				if (islCtrl.resourcesGrowBase[r] > 0f)
				{
					forResources.Add(islCtrl);
					break;
				}
			}
		}

		islandsToSettle = toSettle;
		islandsForResources = forResources;
	}

	/// <summary>
	/// For a computer cargo ship: the unowned island with the resource at miningOrderPos of
	/// resourceMiningOrder that fills the hold best for the distance. Falls back to any mining
	/// island, then to the nearest island of the ship's owner, then to any island, so it is null
	/// only when there is no island at all.
	/// </summary>
	public static IslandControl FindBestIslandWithResource(int miningOrderPos, Transform from, int shipCapacity)
	{
		int resId = GetMiningResource(miningOrderPos);
		Vector3 fromPos = new Vector3(0f, 0f, 0f);
		int ownerId = -1;
		if (from != null)
		{
			fromPos = from.position;
			ShipControl shp = from.GetComponent<ShipControl>();
			if (shp != null)
			{
				ownerId = shp.ownerId;
			}
		}

		IslandControl best = null;
		float bestScore = -1f;
		IslandControl nearest = null;
		float nearestDistance = float.MaxValue;

		for (int i = 0; i < islandsForResources.Count; i++)
		{
			IslandControl isl = islandsForResources[i];
			if (isl == null || isl.ownerId != -1)
			{
				continue;
			}

			float distance = Vector3.Distance(fromPos, isl.transform.position);
			if (distance < nearestDistance)
			{
				nearestDistance = distance;
				nearest = isl;
			}

			if (isl.resourcesGrowBase[resId] <= 0f && isl.resources[resId] <= 0f)
			{
				continue;
			}

			// Gold and base islands load ten times the free space.
			float capacity = shipCapacity;
			if (isl.islandType == 0 || isl.islandType == 100)
			{
				capacity *= 10f;
			}
			// Stock plus roughly what grows while the ship sails there, at most a full hold.
			float cargo = isl.resources[resId] + isl.resourcesGrow[resId] * distance;
			if (cargo > capacity)
			{
				cargo = capacity;
			}
			float score = (cargo + 1f) / (distance + 1f);
			if (score > bestScore)
			{
				bestScore = score;
				best = isl;
			}
		}

		if (best != null)
		{
			return best;
		}
		if (nearest != null)
		{
			return nearest;
		}
		return FindNearestIsland(fromPos, ownerId);
	}

	/// <summary>
	/// For a computer settling ship: an island to found a village on, preferring one no other
	/// settling ship is heading for and one that yields the resource at miningOrderPos. Not null
	/// while islandsToSettle has an entry.
	/// </summary>
	public static IslandControl FindBestIslandToSettle(int miningOrderPos)
	{
		int resId = GetMiningResource(miningOrderPos);

		IslandControl best = null;
		int bestRank = -1;
		float bestGrow = -1f;
		IslandControl fallback = null;

		for (int i = 0; i < islandsToSettle.Count; i++)
		{
			IslandControl isl = islandsToSettle[i];
			if (isl == null)
			{
				continue;
			}
			if (fallback == null)
			{
				fallback = isl;
			}
			// Skips islands settled since the list was built.
			if (isl.ownerId != -1 || isl.buildingsBuilt[buildingVillage] > 0)
			{
				continue;
			}

			int rank = 0;
			if (!IsIslandTargetedForSettling(isl.gameObject))
			{
				rank += 2;
			}
			float grow = isl.resourcesGrowBase[resId];
			if (grow > 0f)
			{
				rank += 1;
			}
			if (rank > bestRank || (rank == bestRank && grow > bestGrow))
			{
				bestRank = rank;
				bestGrow = grow;
				best = isl;
			}
		}

		if (best != null)
		{
			return best;
		}
		return fallback;
	}

	/// <summary>
	/// For a computer diplomat: the cheapest island of another non-pirate player whose value the
	/// briber can pay in gold, or null.
	/// </summary>
	public static IslandControl FindEnemyIslandToBribe(int playerId)
	{
		GameObject plObj = GameObject.Find("Player_" + playerId);
		if (plObj == null)
		{
			return null;
		}
		PlayerControl briber = plObj.GetComponent<PlayerControl>();
		if (briber == null || briber.resources == null)
		{
			return null;
		}

		IslandControl best = null;
		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject obj in islands)
		{
			IslandControl isl = obj.GetComponent<IslandControl>();
			if (isl == null || isl.owner == null)
			{
				continue;
			}
			if (isl.ownerId == -1 || isl.ownerId == playerId || isl.ownerId >= 10)
			{
				continue;
			}
			if (isl.islandTotalValue > briber.resources[BaseOrder.resGold])
			{
				continue;
			}
			if (best == null || isl.islandTotalValue < best.islandTotalValue)
			{
				best = isl;
			}
		}
		return best;
	}

	/// <summary>
	/// For a pirate warrior: a random island owned by attackedPlayerId, or null when that player
	/// owns none or does not exist.
	/// </summary>
	public static IslandControl FindRandomIslandsToSendPirateShip(int attackedPlayerId)
	{
		if (attackedPlayerId < 0 || attackedPlayerId >= 10)
		{
			return null;
		}

		List<IslandControl> targets = new List<IslandControl>();
		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject obj in islands)
		{
			IslandControl isl = obj.GetComponent<IslandControl>();
			// The raid takes goods from the owner, so the owner must be set.
			if (isl != null && isl.owner != null && isl.ownerId == attackedPlayerId)
			{
				targets.Add(isl);
			}
		}

		if (targets.Count == 0)
		{
			return null;
		}
		return targets[Random.Range(0, targets.Count)];
	}

	/// <summary>
	/// Resource id at a position of resourceMiningOrder; a position out of range gives the first.
	/// </summary>
	private static int GetMiningResource(int miningOrderPos)
	{
		if (miningOrderPos < 0 || miningOrderPos >= resourceMiningOrder.Length)
		{
			miningOrderPos = 0;
		}
		int resId = resourceMiningOrder[miningOrderPos];
		if (resId < 0 || resId >= resourcesCount)
		{
			resId = BaseOrder.resGold;
		}
		return resId;
	}

	/// <summary>
	/// True when a ship chosen to found a village is heading for isl.
	/// </summary>
	private static bool IsIslandTargetedForSettling(GameObject isl)
	{
		GameObject[] boats = GameObject.FindGameObjectsWithTag("Boat");
		foreach (GameObject boat in boats)
		{
			ShipControl shp = boat.GetComponent<ShipControl>();
			if (shp != null && shp.owner != null && shp.owner.shipToBuildVillage == shp && shp.islandDst == isl)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The nearest island of ownerId, otherwise the nearest island at all.
	/// </summary>
	private static IslandControl FindNearestIsland(Vector3 fromPos, int ownerId)
	{
		IslandControl nearestOwn = null;
		float nearestOwnDistance = float.MaxValue;
		IslandControl nearestAny = null;
		float nearestAnyDistance = float.MaxValue;

		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		foreach (GameObject obj in islands)
		{
			IslandControl isl = obj.GetComponent<IslandControl>();
			if (isl == null)
			{
				continue;
			}
			float distance = Vector3.Distance(fromPos, obj.transform.position);
			if (distance < nearestAnyDistance)
			{
				nearestAnyDistance = distance;
				nearestAny = isl;
			}
			if (ownerId != -1 && isl.ownerId == ownerId && distance < nearestOwnDistance)
			{
				nearestOwnDistance = distance;
				nearestOwn = isl;
			}
		}

		if (nearestOwn != null)
		{
			return nearestOwn;
		}
		return nearestAny;
	}

	#endregion
}
