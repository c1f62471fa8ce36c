/*
 * Builds each campaign scenario and registers its goals. InitMap reads
 * SeaEmpire3Engine.currentGameId and hands off to one of 25 private builders. Each builder creates
 * players with CreatePlayer, places islands, ships and map objects with the inherited Create
 * helpers, and sets owners, buildings and resource growth on the islands. It then marks the human
 * player with SetCurrentPlayer once the players and islands exist. InitWinningConditions uses the
 * same id unless another is passed, runs the base version, and adds that map's goals to
 * SeaEmpire3Engine.winConditions. The builders share the fields below as scratch references, so
 * each field holds only what the last builder assigned.
 */
using UnityEngine;

public class GameInitMapsCampaign : GameInitAbstract
{
	/// <summary>
	/// Player object that every builder creates as "Player_0" with number 0 and later passes to
	/// SetCurrentPlayer. Its PlayerControl is fetched again each time an island is handed to the
	/// player.
	/// </summary>
	GameObject curPl;
	/// <summary>
	/// First opponent. Its name and number differ by map (Player_1, Player_2 or Player_3). Builders
	/// without an opponent leave whatever an earlier build stored here.
	/// </summary>
	GameObject enem1;
	/// <summary>
	/// Second opponent, assigned only by the builders for ids 4, 19, 23 and 24.
	/// </summary>
	GameObject enem2;
	/// <summary>
	/// Player created as "Player_10" with number 10. Every island created in this class with a
	/// model id above 500 is given to this player through SetOwner.
	/// </summary>
	GameObject pirates;
	/// <summary>
	/// Scratch reference to the island just created. Each CreateIsland assignment overwrites it, so
	/// any use of it (SetOwner, BuildBuilding, SendShipToIsland) has to come before the next island
	/// replaces it.
	/// </summary>
	IslandControl islScr;
	/// <summary>
	/// Scratch reference to the last created map object. Map 15 depends on its final value when it
	/// aims ships at it.
	/// </summary>
	GameObjectControl gmObjScr;
	
	/// <summary>
	/// Takes no arguments and assigns nothing. All fields stay null until a builder sets them.
	/// </summary>
	public GameInitMapsCampaign()
	{
	}
	
	/// <summary>
	/// Maps the zero-based currentGameId to the matching builder, so id 0 runs InitCampaignMap01
	/// and id 24 runs InitCampaignMap25. Any id outside 0 to 24 matches no case, and the method
	/// returns without creating anything.
	/// </summary>
	public override void InitMap()
	{
		switch (SeaEmpire3Engine.currentGameId)
		{
		case 0 : 
			InitCampaignMap01();
			break;
		case 1 :
			InitCampaignMap02();
			break;
		case 2 :
			InitCampaignMap03();
			break;
		case 3 :
			InitCampaignMap04();
			break;
		case 4 :
			InitCampaignMap05();
			break;
		case 5 :
			InitCampaignMap06();
			break;
		case 6 :
			InitCampaignMap07();
			break;
		case 7 :
			InitCampaignMap08();
			break;
		case 8 :
			InitCampaignMap09();
			break;
		case 9 :
			InitCampaignMap10();
			break;
		case 10 :
			InitCampaignMap11();
			break;
		case 11:
			InitCampaignMap12();
			break;
		case 12:
			InitCampaignMap13();
			break;
		case 13:
			InitCampaignMap14();
			break;
		case 14:
			InitCampaignMap15();
			break;
		case 15:
			InitCampaignMap16();
			break;
		case 16:
			InitCampaignMap17();
			break;
		case 17:
			InitCampaignMap18();
			break;
		case 18:
			InitCampaignMap19();
			break;
		case 19:
			InitCampaignMap20();
			break;
		case 20:
			InitCampaignMap21();
			break;
		case 21:
			InitCampaignMap22();
			break;
		case 22:
			InitCampaignMap23();
			break;
		case 23:
			InitCampaignMap24();
			break;
		case 24:
			InitCampaignMap25();
			break;
		}
	}
	
	/// <summary>
	/// Adds the goals for one map. The case numbers use the same zero-based numbering as InitMap,
	/// so case 0 belongs to InitCampaignMap01. In every case, each call passes false except the
	/// last two, which pass true, and the last call is always AddTimeCondition. The flag and the
	/// integer arguments are passed through unchanged. An id without a case adds nothing beyond the
	/// base call.
	/// </summary>
	public override void InitWinningConditions( int mapId = -1 )
	{
		base.InitWinningConditions(-1);
		// The base version has already run with -1 whatever mapId holds. Only after that is the
		// default -1 replaced by the current map, so a caller can pass another zero-based id to
		// load that map's goals instead.
		if ( mapId == -1 )
		{
			mapId = SeaEmpire3Engine.currentGameId;
		}
		
		switch ( mapId )
		{
		case 0 : 
			// Example, case 0: the marketplace and village goals pass false, while the miner goal
			// and the time goal with 17 pass true, following the rule that only the last two calls
			// pass true.
			SeaEmpire3Engine.winConditions.AddBuildingMarketplaceCondition(1, false);
			SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(2, false);
			SeaEmpire3Engine.winConditions.AddBuildingMinerCondition(1, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(17, true );
			break;
		case 1 : 
			SeaEmpire3Engine.winConditions.AddBuildingFoundryCondition(1, false);
			SeaEmpire3Engine.winConditions.AddResourceSteelCondition(150, false );
			SeaEmpire3Engine.winConditions.AddResourceWoodCondition(1500, true );		
			SeaEmpire3Engine.winConditions.AddTimeCondition(45, true );
			break;
		case 2 : 
			SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(5, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(1, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(65, true );
			break;
		case 3 : 
			SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(4, false );
			SeaEmpire3Engine.winConditions.AddCastawayCondition(1, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(90, true );
			break;
		case 4 : 
			SeaEmpire3Engine.winConditions.AddShipPinasseCondition(2, false );
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(4, false);
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(90, true );
			break;
		case 5 : 
			SeaEmpire3Engine.winConditions.AddResourceStoneCondition(2000, false );
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition( false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 6 : 
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(4, false );
			SeaEmpire3Engine.winConditions.AddNotLooseAnyIslandCondition( 4, false );
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition( true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 7 : 
			SeaEmpire3Engine.winConditions.AddResourceMoneyCondition(10000, false );
			SeaEmpire3Engine.winConditions.AddDefendIslandCondition(7, false);
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition( true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 8 :
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, false );
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(8, false);
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition( true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(120, true );
			break;
		case 9 :
			// From here on, several cases add defeat-player goals with an integer argument. Cases
			// 23 and 24 add two such goals each.
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(9, false);
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition( false );
			SeaEmpire3Engine.winConditions.AddResourceMoneyCondition(50000, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 10 :
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition( 10, false );
			SeaEmpire3Engine.winConditions.AddCastawayCondition(1, false );
			SeaEmpire3Engine.winConditions.AddResourceWoodCondition(10000, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 11:
			SeaEmpire3Engine.winConditions.AddCastawayCondition(1, false );
			SeaEmpire3Engine.winConditions.AddResourceMoneyCondition(20000, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(3, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 12:
			SeaEmpire3Engine.winConditions.AddShipWarriorCondition(4, false);
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, false );
			SeaEmpire3Engine.winConditions.AddResourceSteelCondition(1000, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 13:
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(false);
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(4, false );
			SeaEmpire3Engine.winConditions.AddResourceMoneyCondition(15000, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(140, true );
			break;			
		case 14:
			SeaEmpire3Engine.winConditions.AddCastawayCondition(5, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(4, false );
			SeaEmpire3Engine.winConditions.AddShipWarriorCondition(2, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 15:
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(15, false);
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(4, false );
			SeaEmpire3Engine.winConditions.AddResourceWoodCondition(5000, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(160, true );
			break;
		case 16:
			// Two bribe goals are stacked with different ids before the true-flagged defeat goal
			// and the time goal.
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(16, false );
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(17, false );
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(15, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(180, true );
			break;
		case 17:
			SeaEmpire3Engine.winConditions.AddShipDiplomatCondition(1, false );
			SeaEmpire3Engine.winConditions.AddResourceMoneyCondition(10000, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressCondition(2, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(75, true );
			break;
		case 18:
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(18, false );
			SeaEmpire3Engine.winConditions.AddShipDiplomatCondition(3, false );
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(130, true );
			break;
		case 19:
			SeaEmpire3Engine.winConditions.AddBribeIslandCondition(20, false );
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(20, false );
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(140, true );
			break;
		case 20:
			// The three fortress-at-island goals differ only in their first argument, 1, 2 and 3.
			// The third passes true, as the second-to-last call does in every case.
			SeaEmpire3Engine.winConditions.AddBuildingFortressAtIsland(1, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressAtIsland(2, false );
			SeaEmpire3Engine.winConditions.AddBuildingFortressAtIsland(3, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(200, true );
			break;
		case 21:
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(false);
			SeaEmpire3Engine.winConditions.AddShipWarriorCondition(3, false );
			SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(7, true );
			SeaEmpire3Engine.winConditions.AddTimeCondition(150, true );
			break;
		case 22:
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(false);
			SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(7, false );
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(22, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(160, true );
			break;
		case 23:
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(false);
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(23, false);
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(24, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(250, true );
			break;
		case 24:
			// Case 24 repeats the goal list of case 23 exactly and only raises the time value from
			// 250 to 300.
			SeaEmpire3Engine.winConditions.AddDefeatPiratesCondition(false);
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(23, false);
			SeaEmpire3Engine.winConditions.AddDefeatPlayerCondition(24, true);
			SeaEmpire3Engine.winConditions.AddTimeCondition(300, true );
			break;
		}
	}
	
	/// <summary>
	/// First map: one player with a five-entry resource array, two islands, one ship and eight
	/// tutorial events with ids 0 to 7. Neither island gets an owner, unlike the later maps that
	/// call SetOwner.
	/// </summary>
	private void InitCampaignMap01() 
	{
		// Arguments are the object name, a player number that the ship calls repeat as their
		// second argument, a further number, and the starting resource array. This map passes five
		// entries, while later maps pass five, three or one.
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1500, 1000, 700, 0, 100});
		
		// CreateIsland takes a model id, two map coordinates and a rotation. The returned
		// GameObject is unwrapped to its IslandControl at once, so the calls below configure this
		// island.
		islScr = CreateIsland(12, 0f, 0f, 320f).GetComponent<IslandControl>();
		islScr.SetVisibleName( "Ilha Esquecida" );
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		
		// Second island, model 13, with an iron growth base of 2. islScr now refers to it, not to
		// the named island.
		islScr = CreateIsland(13, 14f, 2f, 90f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2f);
		
		// The only ship on this map. Its second argument 0 matches the number given to curPl.
		CreateShipAtPosition(1, 0, -5f, 0f, 90f);
		
		// The player is marked current after the islands and ship exist, and the tutorial events
		// are queued after that.
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 0 );
		// Tutorial ids run on across the campaign: 0 to 7 here, 8 to 12 in map 02, 13 and 14 in
		// map 05, and 15 in map 06.
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 1 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 2 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 3 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 4 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 5 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 6 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 7 );
	}
	
	/// <summary>
	/// Second map: the player owns two islands, one with village, marketplace, shipyard and miner,
	/// and one with village and marketplace. Two unowned model 111 islands each get a forest growth
	/// of 7.5. A map object with resource counts and tutorial events 8 to 12 complete the setup.
	/// </summary>
	private void InitCampaignMap02() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 0, 500, 100, 0, 0});
		
		//init isl
		islScr = CreateIsland(2, 0f, 0f, 320f).GetComponent<IslandControl>();
		islScr.SetVisibleName( "Ilha Esquecida" );
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		// SetOwner runs before the BuildBuilding calls. Every owned island in this class follows
		// this order.
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
								
		// Both forest islands share model 111 and growth 7.5. islScr is reassigned immediately, so
		// neither is referenced afterwards, and neither gets an owner.
		islScr = CreateIsland(111, 3f, 9f, 10f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 7.5f);
		islScr = CreateIsland(111, 10f, -8f, 110f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 7.5f);
		
						
		// Wood island
		islScr = CreateIsland(3, 14f, 2f, 90f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		

		SeaEmpire3Engine.SetCurrentPlayer( curPl );

		//Add a speed-boat to deliver resources
		gmObjScr = CreateGameObject(1, -4f, -10f, 330f).GetComponent<GameObjectControl>();
		// actionType 1 is the value given to most kind 1 map objects in this class. This is the
		// only object that also gets resCounts, with the two entries 150 and 50.
		gmObjScr.actionType = 1;
		gmObjScr.resCounts = new int[]{150, 50};
		
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 8 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 9 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 10 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 11 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 12 );
	}
	
	/// <summary>
	/// Third map: the same two player islands at the same positions as map 02. Here the first has
	/// no miner and the second gains a foundry. The map adds two model 101 forest islands, three
	/// more unowned islands, two player ships and one map object.
	/// </summary>
	private void InitCampaignMap03() 
	{
		// Five starting resources with a nonzero fourth entry, where maps 01 and 02 pass 0 in that
		// slot.
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 200, 50, 50, 10, 0 });
		
		islScr = CreateIsland(2, 0f, 0f, 320f).GetComponent<IslandControl>();	
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		// Here the visible name is set after the buildings, while map 02 sets it before them. The
		// order has no effect on which island gets it, because islScr still holds the first
		// island.
		islScr.SetVisibleName( "Ilha Esquecida" );
								
		islScr = CreateIsland(101, 3f, 9f, 10f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 7.5f);
		islScr = CreateIsland(101, 10f, -8f, 110f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 7.5f);
		
		islScr = CreateIsland(3, 14f, 2f, 90f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr = CreateIsland(11, -14f, 2f, 220f).GetComponent<IslandControl>();
		islScr = CreateIsland(12, -12f, 12f, 90f).GetComponent<IslandControl>();
		//natives
		islScr = CreateIsland(12, -12f, -9f, 320f).GetComponent<IslandControl>();
		
		//Counters
		CreateShipAtPosition(0, 0, 0.9f, 2.8f, 23f );
		CreateShipAtPosition(0, 0, 2.6f, -1.8f, 127f );
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
		//Add a speed-boat to deliver resources
		gmObjScr = CreateGameObject(1, 0f, -14f, 330f).GetComponent<GameObjectControl>();
		// Only actionType is set here. Unlike map 02, no resCounts array is assigned.
		gmObjScr.actionType = 1;
	}
	
	/// <summary>
	/// Fourth map: the player and opponent number 2 start with identical resource arrays. The
	/// player's single island is kept in the local playerIsl rather than only in islScr, so it is
	/// still reachable after later islands overwrite islScr. The opponent's diplomat ship is sent
	/// to it near the end.
	/// </summary>
	private void InitCampaignMap04() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 200, 50, 50, 50, 10 });
		enem1 = CreatePlayer("Player_2", 2, 0, new float[] { 200, 50, 50, 50, 10 });
		
		//initialization of enemy islands
		islScr = CreateIsland(101, -10f, 3f, 110f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 7.5f);

		// player island
		IslandControl playerIsl = CreateIsland(3, -6f, 13f, 90f).GetComponent<IslandControl>();
		// Writes the growth array entry directly instead of calling SetResourceGrowBase as most
		// islands here do.
		playerIsl.resourcesGrowBase[BaseOrder.resIron] = 2f;
		playerIsl.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		playerIsl.BuildBuilding( BaseOrder.buildingVillage );
		playerIsl.BuildBuilding( BaseOrder.buildingMarketplace );
		playerIsl.BuildBuilding( BaseOrder.buildingShipYard );
		playerIsl.BuildBuilding( BaseOrder.buildingFoundry );


		/// Natives islands
		islScr = CreateIsland(12, 4f, 7f, 220f).GetComponent<IslandControl>();
		islScr = CreateIsland(12, -3f, -5f, 90f).GetComponent<IslandControl>();
		islScr = CreateIsland(12, 8f, -1f, 90f).GetComponent<IslandControl>();
		
		//Add a speed-boat to deliver resources
		
		gmObjScr = CreateGameObject(1, -12f, -8f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 15f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(2, 4f, -6f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 2;
				
		// Add enemy ship in front of the player's island
		CreateShipAtPosition(0, 0, -3.8f, 11f, 125f);
		CreateShipAtPosition(0, 0, -7f, 10f, 200f);

		//Add the sweetened ship going to the player's island to convince him to join the native's side of the war
		ShipControl scr = CreateShipAtPosition(2, 2, -7f, -12f, 185f).GetComponent<ShipControl>();
		// Setting name on the component renames the ship's GameObject, as Component.name does in
		// Unity. Map 05 gives its type 2 ship the same name.
		scr.name = "DiplomatAI";
		// Sends the ship of player number 2 toward the player's island. playerIsl is used because
		// islScr now points at the last native island created above.
		scr.SendShipToIsland( playerIsl.gameObject);
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddDialogEvent();
		
	}
	
	/// <summary>
	/// Fifth map: three players with three-entry resource arrays. Opponent number 2 owns the named
	/// island Riccaron, six islands stay unowned, and three map objects, one player ship and a
	/// DiplomatAI ship of player number 1 are created. Tutorial events 13 and 14 and a dialog event
	/// are queued last.
	/// </summary>
	private void InitCampaignMap05() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 100, 200, 200 });
		enem2 = CreatePlayer("Player_1", 1, 0, new float[] { 100, 200, 200 });
		
		islScr = CreateIsland(11, -6f, 7f, 30f).GetComponent<IslandControl>();
		islScr = CreateIsland(111, 13f, 7f, 230f).GetComponent<IslandControl>();
		islScr = CreateIsland(11, 3f, -11f, 90f).GetComponent<IslandControl>();
		islScr = CreateIsland(12, -1f, -3f, 90f).GetComponent<IslandControl>();
		islScr = CreateIsland(12, 8f, -1f, 90f).GetComponent<IslandControl>();
		islScr = CreateIsland(113, -6f, -10f, 90f).GetComponent<IslandControl>();
		
		islScr = CreateIsland(1, 13f, -11f, 212f).GetComponent<IslandControl>();
		islScr.SetVisibleName( "Riccaron" );
		// Direct array write, as in map 04, giving Riccaron a forest growth base of 2.5 before it
		// is handed to opponent number 2.
		islScr.resourcesGrowBase[BaseOrder.resForests] = 2.5f;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
	

		//Add a speed-boat to deliver resources
		
		gmObjScr = CreateGameObject(1, -12f, -2f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 3f, 12f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 0f, -17f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		//Counter
		CreateShipAtPosition(1, 0, -10f, 10f, 134f );
		
		//DiplomatAI
		ShipControl scr = CreateShipAtPosition(2, 1, 50f, 0f, 185f).GetComponent<ShipControl>();

		// Unlike map 04, this ship is not sent anywhere. It is placed far out at x 50 and only its
		// name is set.
		scr.name = "DiplomatAI";
	
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 13 );
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 14 );
		SeaEmpire3Engine.gameEvents.AddDialogEvent();
	}
	
	/// <summary>
	/// Sixth map: the player owns no island at the start. Four small model 1 islands get random
	/// rotations, opponent number 1 owns a built-up island at (21, -15), and the pirate player owns
	/// one model 502 island. Ships for players 0 and 1 and tutorial event 15 follow.
	/// </summary>
	private void InitCampaignMap06() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 800, 500, 500 });
		enem1 = CreatePlayer("Player_1", 1, 1, new float[] { 200, 400, 300 });
		// The pirate player gets 10 for both numeric arguments and a three-entry array of zeros.
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0, 0, 0 });
		
		//small islands
		islScr = CreateIsland(1, -9f, 8f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6.5f);
		// Random.Range with two int arguments excludes its maximum, so each rotation here is a
		// whole number from 0 to 359.
		islScr = CreateIsland(1, -7f, -2f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr = CreateIsland(1, 12f, -3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr = CreateIsland(1, 8f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();

		islScr = CreateIsland(12, 21f, -15f, 220f).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		//pirates
		islScr = CreateIsland(103, 4f, 5f, Random.Range(0, 360)).GetComponent<IslandControl>();
		// Only this second island is handed to the pirates. The model 103 island created just
		// above stays unowned.
		islScr = CreateIsland(502, 20f, 10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		//enemy ship to destroy
		CreateShipAtPosition(1, 0, -14f, 14f, 135f );
		//islands ISLE to defend
		//pirate  
		CreateShipAtPosition(0, 1, 19f, -13f, 325f );
				
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddTutorialEvent( 15 );
	}
	
	/// <summary>
	/// Seventh map: the player starts with four named islands. The third, Silver Song, is kept in
	/// go because three pirate ships are aimed at it. Three unowned resource islands and three
	/// pirate-owned islands fill the map, and the player's settled-island count is written by hand.
	/// </summary>
	private void InitCampaignMap07() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 400, 200, 200 });
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0, 0, 0 });
		
		islScr = CreateIsland(1, 20f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 1.5f);
		islScr.SetVisibleName( "Moon Island" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		
		islScr = CreateIsland(3, 24f, 2f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetVisibleName( "Shine" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
				
		// The GameObject is held in go, not only through islScr, so it can still serve as the
		// pirate ships' islandDst after islScr moves on.
		GameObject go = CreateIsland(2, 12f, 4f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		islScr.SetVisibleName( "Silver Song" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );				
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		
		islScr = CreateIsland(3, 6f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetVisibleName( "Night Town" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		// Four SetOwner calls with curPl come before this line, and the count is set to 4 to agree
		// with them. No other builder in this class writes islandsSettled.
		curPl.GetComponent<PlayerControl>().islandsSettled = 4;
		
		//Populate the map
		islScr = CreateIsland(113, 17f, -11f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6.5f);
		islScr = CreateIsland(111, -10f, 17f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6.5f);
		islScr = CreateIsland(112, -14f, 7f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6.5f);
		
		islScr = CreateIsland(502, -10f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 5.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr = CreateIsland(501, -16f, -2f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr = CreateIsland(503, 0f, -14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		
		//createship
		//player
		CreateShipAtPosition(0, 0, 17f, 10f, 210f );
		//pirate
		ShipControl scr = CreateShipAtPosition(3, 10, -12f, -2f, 70f).GetComponent<ShipControl>();
		// Each pirate ship gets the same destination and has moving set directly, rather than
		// through SendShipToIsland as in maps 04, 21 and 22. Only loadingWaitingTime differs
		// across the three ships: 0, 5 and 10.
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 0f;

		scr = CreateShipAtPosition(3, 10, -6.5f, -9f, 50f).GetComponent<ShipControl>();
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 5f;
		
		scr = CreateShipAtPosition(3, 10, 3f, -11f, 35f).GetComponent<ShipControl>();
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 10f;
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Eighth map: Silver Song returns at the same position as in map 07, owned by the player with
	/// two buildings, next to two fully built player islands. Opponent number 1 owns two islands,
	/// three resource islands stay unowned and the pirates own two. Two pirate ships head for
	/// Silver Song with waits of 20 and 0.
	/// </summary>
	private void InitCampaignMap08() 
	{
		// Each player gets a one-entry resource array here: 100 for the player and 0 for the
		// others.
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 100 });
		enem1 = CreatePlayer("Player_1", 1, 1, new float[] { 0 });
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0 });
		
		GameObject go = CreateIsland(2, 12f, 4f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		islScr.SetVisibleName( "Silver Song" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );				
		
		islScr = CreateIsland(1, 10f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 1.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );

		islScr = CreateIsland(1, 23f, 4f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 1.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
	
		islScr = CreateIsland(3, -2f, 21f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 1.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );

		islScr = CreateIsland(2, -11f, 18f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 1.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );

		islScr = CreateIsland(103, 24f, -7f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6.5f);
		islScr = CreateIsland(101, 27f, 20f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6.5f);
		islScr = CreateIsland(102, -3f, 10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6.5f);

		islScr = CreateIsland(501, -10f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr = CreateIsland(503, 4f, -16f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
						
		CreateShipAtPosition(0, 0, 17f, 10f, 210f );
		// Ship of opponent number 1, placed near its islands at (-2, 21) and (-11, 18).
		CreateShipAtPosition(0, 1, -5f, 17f, 210f );
		
		ShipControl scr = CreateShipAtPosition(3, 10, -6f, -9f, 40f).GetComponent<ShipControl>();
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 20f;

		scr = CreateShipAtPosition(3, 10, 7f, -13f, 15f).GetComponent<ShipControl>();
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 0f;
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Ninth map: the player owns two islands, and opponent number 2 owns the named island Norte
	/// Ponta and a stone island. The single pirate ship is aimed at Norte Ponta, the opponent's
	/// island, not at a player island. Only Norte Ponta gets an explicit islandTotalValue, 2000.
	/// </summary>
	private void InitCampaignMap09()
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 200, 100 ,0, 50 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 500, 500 });
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0 });
		
		islScr = CreateIsland(1, 10f, 19f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 3.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		
		islScr = CreateIsland(1, 23f, 18f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingMiner );

		
		GameObject go = CreateIsland(3, 10f, -17f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetVisibleName( "Norte Ponta" );
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.islandTotalValue = 2000f;
		
		islScr = CreateIsland(2, 22f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 5.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		// Three unowned model 12 islands, each with a stone growth base of 4. None is kept, since
		// islScr is reassigned by each call.
		islScr = CreateIsland(12, 5f, 4f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr = CreateIsland(12, 22f, 3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr = CreateIsland(12, 14f, -2f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
			
		islScr = CreateIsland(113, -3f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 7.5f);
		islScr = CreateIsland(111, -2f, 15f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6.5f);
		islScr = CreateIsland(503, -10f, 3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
				
		CreateShipAtPosition(0, 0, 9f, 15f, 200f );
		CreateShipAtPosition(0, 0, 22f, 13f, 190f );
		CreateShipAtPosition(0, 2, 11f, -12f, 20f );
		
		ShipControl scr = CreateShipAtPosition(3, 10, -7f, 1f, 130f).GetComponent<ShipControl>();
		// go still holds Norte Ponta from above, so this pirate ship targets the opponent, with a
		// wait of 20.
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 20f;
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Tenth map: the player holds three built-up islands, and Espora also carries a fortress and a
	/// total value of 20000. Opponent number 2 owns one fortified island and starts with 9000 in
	/// the first resource entry. Two opponent ships are aimed at the player's islands go and go1,
	/// and a dialog event is queued after the player is marked current.
	/// </summary>
	private void InitCampaignMap10() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500, 0, 100 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 9000, 500, 500 });
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0 });
		
		//player's islands
		islScr = CreateIsland(3, 18f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 4.5f);
		islScr.SetVisibleName( "Espora" );
		islScr.islandTotalValue = 20000f;
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		
		// go and go1 keep Norte Ponta and Calia reachable for the two opponent ships set up at the
		// end.
		GameObject go = CreateIsland(1, 8f, 8f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.SetVisibleName( "Norte Ponta" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		
		GameObject go1 = CreateIsland(2, 28f, 5f, Random.Range(0, 360));
		islScr = go1.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 3f);
		islScr.SetVisibleName( "Calia" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		
		islScr = CreateIsland(3, 17f, 1f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 1.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		
		islScr = CreateIsland(12, 11f, -15f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr = CreateIsland(12, 23f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr = CreateIsland(13, 1f, -5f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 3f);
		islScr = CreateIsland(11, 28f, -23f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 5f);
		islScr = CreateIsland(113, 4f, -23f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6.5f);
		islScr = CreateIsland(501, -11f, -19f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
				
		CreateShipAtPosition(0, 0, 15f, 10f, 210f );
		CreateShipAtPosition(0, 0, 19f, 10f, 160f );
		CreateShipAtPosition(0, 2, 16f, -3f, 180f );
		
		// Type 2 ships of player number 2 head for go and go1 with waits of 0 and 5. They use the
		// same direct islandDst and moving pattern as the pirate ships of map 07.
		ShipControl scr = CreateShipAtPosition(2, 2, 14f, 3f, 320f).GetComponent<ShipControl>();
		scr.islandDst = go;
		scr.moving = true;
		scr.loadingWaitingTime = 0f;
		
		scr = CreateShipAtPosition(2, 2, 20f, 2f, 60f).GetComponent<ShipControl>();
		scr.islandDst = go1;
		scr.moving = true;
		scr.loadingWaitingTime = 5f;

		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
		//Add tutorial dialogs
		SeaEmpire3Engine.gameEvents.AddDialogEvent();
	}
	
	/// <summary>
	/// Eleventh map: eight unowned islands of models 11, 12 and 13 are shuffled over eight fixed
	/// positions, and opponent number 2 owns two islands. One kind 2 map object gets actionType 3.
	/// The player owns no island and has two ships, and the opponent has two ships with rotation 0.
	/// </summary>
	private void InitCampaignMap11() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500, 0, 50 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 100, 100, 100 });
		
		// iid and pos are read in step: entry i of iid goes to row i of pos, so pos needs at least
		// as many rows as iid has entries.
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {0, 21},{-12, 16},{13, 18},{4, 10},{-6, 7},{18, 6},{-14, 0},{4, 0}};
		
		//suffling island's positions
		for ( int i = 0; i < iid.Length; i++ )
		{
			// Fisher–Yates shuffle. Random.Range(int, int) excludes its maximum, so rnd lies in i
			// to Length-1 and each entry swaps with itself or a later one. With 8 entries, i=0
			// picks from 0 to 7 and i=7 can only pick 7, so every ordering is equally likely.
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			// The positions stay in order while the shuffled models are placed on them, so between
			// runs only which model lands where changes. Rotations are whole degrees from 0 to
			// 359.
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		GameObject go = CreateIsland(2, 16f, -6f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 3f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr = CreateIsland(3, -7f, -10f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );

		// Kind 2 object with actionType 3, the only value of 3 in this class.
		gmObjScr = CreateGameObject(2, -2f, 14f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 3;
		
		// Add enemy ship sailing close
		CreateShipAtPosition(1, 0, 8f, 23f, 210f );
		CreateShipAtPosition(1, 0, -8f, 23f, 160f );
		CreateShipAtPosition(0, 2, -7f, -6f, 0f );
		CreateShipAtPosition(0, 2, 16f, -2f, 0f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twelfth map: only the player exists, with a three-entry resource array and no owned island.
	/// Six models are shuffled over six positions, one kind 2 map object gets actionType 4, and a
	/// single player ship starts at (8, 23).
	/// </summary>
	private void InitCampaignMap12() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 200, 250, 225 });
		
		// One model 11, four model 12 and one model 13, with one pos row for each entry.
		int[] iid = new int[]{ 11, 12, 12, 12, 12, 13 };
		int[,] pos = new int[,]{ {0, 21},{-12, 16},{13, 18},{1, 5},{-22, -3},{12, 7} };
		
		//suffling island's positions
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}

		gmObjScr = CreateGameObject(2, -10f, 7f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 4;
				
		// Add enemy ship sailing close
		CreateShipAtPosition(1, 0, 8f, 23f, 210f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Thirteenth map: the player owns one island with three buildings. Eight unowned islands,
	/// including models 111 to 113, are shuffled over eight positions, and opponent number 2 owns
	/// islands at (16, -6) and (-12, -7). A kind 2 map object with actionType 5 sits at (30, 8).
	/// </summary>
	private void InitCampaignMap13() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 200, 100, 0, 0});
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 100, 100});
		
		islScr = CreateIsland(1, 3.5f, 19f, 333f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		
		//natives
		int[] iid = new int[]{ 11, 11, 12, 12, 13, 111, 112, 113 };
		int[,] pos = new int[,]{ {2, 6},{-10, 3},{24, 2},{-21, -1},{15, 6}, {-3, -1}, {4, -5}, {8, 1} };
		
		//suffling island's positions
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}		
		
		GameObject go = CreateIsland(1, 16f, -6f, Random.Range(0, 360));
		islScr = go.GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 3f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr = CreateIsland(3, -12f, -7f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );

		gmObjScr = CreateGameObject(2, 30f, 8f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 5;
		
		CreateShipAtPosition(0, 0, 7f, 17f, 140f );
		CreateShipAtPosition(0, 2, -8f, -6f, 0f );
		CreateShipAtPosition(0, 2, 16f, -2f, 0f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Fourteenth map: the player starts with a fully built, fortified island at (9, 30). The
	/// pirate player owns three islands, and three pirate ships wait at negative x without
	/// destinations. Two of the shuffled models are pirate models, so ownership is decided inside
	/// the placement loop.
	/// </summary>
	private void InitCampaignMap14() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 200, 100});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0 });
		
		islScr = CreateIsland(1, 9f, 30f, 333f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		
		//natives
		int[] iid = new int[]{ 11, 11, 12, 12, 512, 13, 13, 513 };
		// Models 512 and 513 are among the eight entries, so two of the eight positions end up
		// pirate-owned; which two depends on the shuffle.
		int[,] pos = new int[,]{ {0, 21},{-12, 16},{13, 17},{-9, 6},{4, 8}, {16, 6}, {0, -2}, {13, -4} };
		
		//suffling island's positions
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			// Ids below 500 are placed unowned without fetching an IslandControl. 512 and 513 take
			// the else branch and are given to the pirate player.
			if ( iid[i] < 500 )
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
			else
			{
				IslandControl isCont = CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
				isCont.SetOwner(pirates.GetComponent<PlayerControl>());
			}
		}	
		
		// Third pirate island, model 501, at a fixed spot outside the shuffle.
		islScr = CreateIsland(501, -14f, -4f, 100f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );		

		
		CreateShipAtPosition(1, 0, 8f, 23f, 210f );
		
		// These pirate ships are created without islandDst or moving, unlike those in maps 07 to
		// 09.
		CreateShipAtPosition(3, 10, -13f, 0f, 0f);
		CreateShipAtPosition(3, 10, -17f, -6f, 227f);
		CreateShipAtPosition(3, 10, -10f, -6f, 125f);
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Fifteenth map: the player owns nothing and starts with only 300 in the third resource entry.
	/// Eight unowned islands are shuffled over positions at negative x, opponent number 2 owns one
	/// island, and five kind 2 objects with actionType 6 surround the origin. Nine kind 1 objects
	/// follow; the last is far out at x 1000 with actionType 100, and the three pirate ships are
	/// aimed at it.
	/// </summary>
	private void InitCampaignMap15() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 0, 0, 300, 0, 0 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 1000, 100});
		// Here the pirate player gets 0 as its third argument and a non-zero resource array, where
		// other maps pass 10 and zeros.
		pirates = CreatePlayer("Player_10", 10, 0, new float[] { 200, 50, 0});
		
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {-8, -1},{-4, 6},{-3, -8},{-15, 11},{-7, -15},{-17, -9},{-19, 0},{-24, -18} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		islScr = CreateIsland(1, -28f, -6f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		
		// pos is reused for the five object positions. The loop bound 5 matches its five rows, and
		// each object gets a random whole-degree rotation.
		pos = new int[,]{ {0, 0},{2, -3},{-2, -4},{-3, 1},{1, 3} };
		for ( int i = 0; i < 5; i++ )
		{
			gmObjScr = CreateGameObject(2, pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360)).GetComponent<GameObjectControl>();
			gmObjScr.actionType = 6;
		}
		
		gmObjScr = CreateGameObject(1, 0f, -4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 3f, 0f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -3f, -1f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -1f, 3f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -12f, 6f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -10f, -10f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -3f, -18f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -22f, 5f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		// This must stay the last CreateGameObject call before the ships. gmObjScr still points at
		// this object when the three ships below read gmObjScr.gameObject as their islandDst.
		gmObjScr = CreateGameObject(1, 1000, 0, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 100;
						
		// natives ships
		CreateShipAtPosition(0, 0, 3f, 16f, 220f);
		CreateShipAtPosition(1, 0, 5f, 16f, 220f);
		
		ShipControl scr = CreateShipAtPosition(3, 10, 5f, -3f, 90f).GetComponent<ShipControl>();
		// islandDst here is a map object, not an island. The three ships differ only in position
		// and in their waits of 4, 2 and 0.
		scr.islandDst = gmObjScr.gameObject;
		scr.moving = true;
		scr.loadingWaitingTime = 4f;
		
		scr = CreateShipAtPosition(3, 10, 6f, 0f, 90f).GetComponent<ShipControl>();
		scr.islandDst = gmObjScr.gameObject;
		scr.moving = true;
		scr.loadingWaitingTime = 2f;
		
		scr = CreateShipAtPosition(3, 10, 5f, 3f, 90f).GetComponent<ShipControl>();
		scr.islandDst = gmObjScr.gameObject;
		scr.moving = true;
		scr.loadingWaitingTime = 0f;
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Sixteenth map: seven unowned islands are shuffled, opponent number 3 owns two islands at
	/// negative x, and three kind 1 map objects are placed. Two player ships and two opponent ships
	/// are created, and the player owns no island at the start.
	/// </summary>
	private void InitCampaignMap16() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500, 0, 50 });
		// The opponent is named Player_3 with number 3, and the ship calls below pass 3 to match.
		enem1 = CreatePlayer("Player_3", 3, 1, new float[] { 500, 1000, 100});
		
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {-10, -6},{-15, 12},{-1, 17},{1, 5},{15, 12}, {12, -4}, {3, -12} };
		
		//suffling island's positions
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}		
		
		islScr = CreateIsland(1, -28f, 20f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		
		islScr = CreateIsland(2, -22f, 0f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4.5f);
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
																	
		gmObjScr = CreateGameObject(1, -10f, 22f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -6f, -14f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		// Add enemy ship in front of the player's island
		CreateShipAtPosition(1, 0, 20f, 4f, 270f );
		CreateShipAtPosition(1, 0, 20f, 1f, 270f );
		CreateShipAtPosition(0, 3, -24f, 18f, 100f );
		CreateShipAtPosition(0, 3, -18f, 2f, 60f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Seventeenth map: five shuffled unowned islands, and five islands of opponent number 3 with
	/// total values of 2000 or 1000, two of them named. Three kind 1 objects and one kind 2 object
	/// with actionType 7 are placed. Three player ships start together at positive x and positive
	/// y, and two opponent ships start near the opponent's islands.
	/// </summary>
	private void InitCampaignMap17() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500, 0, 50 });
		enem1 = CreatePlayer("Player_3", 3, 1, new float[] { 500, 1000, 100});
		
		//shuffling model pos - 5 first only
		
		int[] iid = new int[]{ 11, 11, 12, 12, 13 };
		// Only five models are shuffled here, one for each row of pos.
		int[,] pos = new int[,]{ {18, 6},{11, 15},{-1, 17},{1, 5},{12, -4} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}		
		
		islScr = CreateIsland(1, -23f, -3f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.SetVisibleName("Grande Pedra");
		// The two named islands get a total value of 2000, and the three unnamed ones below get
		// 1000.
		islScr.islandTotalValue = 2000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		
		islScr = CreateIsland(2, -14f, -13f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 3.5f);
		islScr.SetVisibleName("Pesca");
		islScr.islandTotalValue = 2000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		

		islScr = CreateIsland(1, -10f, -2f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.islandTotalValue = 1000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		
		islScr = CreateIsland(2, 3f, -14f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		islScr.islandTotalValue = 1000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		
		islScr = CreateIsland(3, -15f, 12f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2.5f);
		islScr.islandTotalValue = 1000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		
		gmObjScr = CreateGameObject(1, -10f, 22f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 24f, -2f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		gmObjScr = CreateGameObject(2, 21f, -10f, UnityEngine.Random.Range(0, 360)).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 7;
		// Add enemy ship in front of the player's island
		CreateShipAtPosition(1, 0, 25f, 14f, 225f );
		CreateShipAtPosition(0, 0, 26f, 20f, 225f );
		CreateShipAtPosition(1, 0, 21f, 18f, 225f );
		
		CreateShipAtPosition(0, 3, -11f, 11f, 120f );
		CreateShipAtPosition(0, 3, 6f, -11f, 45f );
				
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
	}
	
	/// <summary>
	/// Eighteenth map: the player owns Pesca, fully built, and one more island, and four unowned
	/// islands sit at fixed positions. Opponent number 3 owns five islands, each with a total value
	/// of 10000, and only the first has a fortress. The pirate player owns one model 501 island.
	/// </summary>
	private void InitCampaignMap18() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 1000, 500, 500, 0, 50 });
		enem1 = CreatePlayer("Player_3", 3, 1, new float[] { 500, 100, 100});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(2, -14f, 21f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 3.5f);
		islScr.SetVisibleName( "Pesca" );
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		
		islScr = CreateIsland(1, 7f, 17f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 3.5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		
		// These four calls keep no reference, since nothing more is set on these islands.
		CreateIsland(13, -5f, 11f, Random.Range(0, 360));
		CreateIsland(13, 18f, 6f, Random.Range(0, 360));
		CreateIsland(110, 22f, 20f, Random.Range(0, 360));

		CreateIsland(12, 6f, 1f, Random.Range(0, 360));
		
		islScr = CreateIsland(1, -23f, -3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.BuildBuilding( BaseOrder.buildingFortress );		
						
		islScr = CreateIsland(1, -8f, -3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(2, -12f, -15f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 2.5f);
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		
		islScr = CreateIsland(3, 3f, -14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2.5f);
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		
		islScr = CreateIsland(1, 15f, -8f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 2.5f);
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		gmObjScr = CreateGameObject(1, -25f, 19f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 24f, 12f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		islScr = CreateIsland(501, -27f, 10f, 100f).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4.5f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );		

		CreateShipAtPosition(0, 0, -11f, 18f, 140f );
		CreateShipAtPosition(0, 0, 10f, 14f, 130f );
		CreateShipAtPosition(0, 3, -4f, -1f, 70f );
		CreateShipAtPosition(0, 3, -20f, 0f, 50f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
	}
	
	/// <summary>
	/// Nineteenth map: the player owns one fully built, fortified island, and seven islands, three
	/// of them pirate models, are shuffled. Opponent number 3 owns four islands valued at 10000,
	/// and three kind 2 objects get actionType 8. Three pirate ships, two player ships and two
	/// opponent ships are created without destinations.
	/// </summary>
	private void InitCampaignMap19() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 200, 100, 100, 0, 0 });
		enem1 = CreatePlayer("Player_3", 3, 1, new float[] { 500, 100, 100});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(2, -14f, 24f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 5f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
				
		// Models 511, 512 and 513 are pirate models. After the shuffle they can land on any of the
		// seven rows.
		int[] iid = new int[]{ 511, 11, 11, 512, 12, 513, 13 };
		int[,] pos = new int[,]{ {-1, 17},{13, 18},{-11, 10},{2, 6},{18, 6}, {-7, -3}, {7, -4} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			islScr = CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
			// islScr is fetched for every placed island here, so the pirate owner and, for model
			// 513, the name Amarelo can be applied by model id after shuffling.
			if ( iid[i] > 500 )
			{
				//pirates
				islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
			}
			if ( iid[i] == 513)
			{
				islScr.SetVisibleName("Amarelo" );
			}
		}
		
		islScr = CreateIsland(1, -23f, -3f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.BuildBuilding( BaseOrder.buildingFortress );		
		
		islScr = CreateIsland(1, -14f, -9f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(2, -3f, -13f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		
		islScr = CreateIsland(3, 10f, -14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.islandTotalValue = 10000;
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		
		
		gmObjScr = CreateGameObject(1, -22f, 13f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 23f, 16f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		gmObjScr = CreateGameObject(2, 8f, 12f, Random.Range(0, 360)).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 8;
		gmObjScr = CreateGameObject(2, 16f, -2f, Random.Range(0, 360)).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 8;
		gmObjScr = CreateGameObject(2, 2f, 25f, Random.Range(0, 360)).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 8;
				
		CreateShipAtPosition(0, 0, -12f, 20f, 140f );
		CreateShipAtPosition(0, 0, -10f, 22f, 130f );
		CreateShipAtPosition(0, 3, -2f, -9f, 15f );
		CreateShipAtPosition(0, 3, -20f, 0f, 50f );
		
		CreateShipAtPosition(3, 10, 7f, 8f, 66f );
		CreateShipAtPosition(3, 10, 1f, -4f, 190f );
		CreateShipAtPosition(3, 10, -5f, 6f, 260f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twentieth map: the player starts with 6000 in the first resource entry but owns no island.
	/// Opponent number 3 owns five islands, led by the fortified Emperia Nuova valued at 10000;
	/// opponent number 2 owns two, and the pirates own two. Three type 2 player ships line up at x
	/// 25, and two pirate ships sit near the pirate islands.
	/// </summary>
	private void InitCampaignMap20() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 6000, 200, 200, 0, 0 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 100, 100});
		enem2 = CreatePlayer("Player_3", 3, 1, new float[] { 500, 100, 100});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {2, 18},{18, 19},{9, 7},{20, 0},{-21, 22}, {-25, -17}, {-21, 37}, {15, -23}};
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			islScr = CreateIsland(iid[i], pos[i,0], pos[i,1], UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
			if ( iid[i] > 500 )
			{
				//pirates
				islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
			}
		}
		
		islScr = CreateIsland(1, -3f, 5f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetVisibleName("Emperia Nuova");
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.BuildBuilding( BaseOrder.buildingFortress );		
		// On these islands islandTotalValue is set after the buildings, while map 17 sets it
		// before SetOwner.
		islScr.islandTotalValue = 10000;
		
		islScr = CreateIsland(2, -12f, 14f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.BuildBuilding( BaseOrder.buildingFortress );		
		islScr.islandTotalValue = 3000;
		
		islScr = CreateIsland(3, -23f, 5f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.islandTotalValue = 1000;
		
		islScr = CreateIsland(2, -14f, -9f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.islandTotalValue = 1000;
		
		islScr = CreateIsland(1, 4f, -7f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.islandTotalValue = 1000;
		
		islScr = CreateIsland(2, 1f, -18f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.islandTotalValue = 1000;
		
		islScr = CreateIsland(3, 17f, -12f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );		
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.islandTotalValue = 1000;
						
		islScr = CreateIsland(501, -7f, 30f, 100f).GetComponent<IslandControl>();
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr = CreateIsland(502, 10f, 32f, 100f).GetComponent<IslandControl>();
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		gmObjScr = CreateGameObject(1, -22f, 13f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 23f, 27f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -12f, -24f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 0f, 38f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		CreateShipAtPosition(2, 0, 25f, 7f, 90f );
		CreateShipAtPosition(2, 0, 25f, 9f, 90f );
		CreateShipAtPosition(2, 0, 25f, 11f, 90f );
		CreateShipAtPosition(0, 2, 15f, -8f, 350f );
		CreateShipAtPosition(0, 3, 0f, 7f, 50f );
		
		CreateShipAtPosition(3, 10, 10f, 27f, 180f );
		CreateShipAtPosition(3, 10, -6f, 26f, 180f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twenty-first map: the pirate player owns three named islands with a growth of 6 each. Five
	/// shuffled islands, a fixed model 11 island and resource models 101 to 103 stay unowned. An
	/// opponent ship is sent to the fixed model 11 island. The player owns no island and has one
	/// ship.
	/// </summary>
	private void InitCampaignMap21() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 500, 500, 0, 0 });
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 1500, 500, 500, 0, 50 });
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		 
		islScr = CreateIsland(501, -10f, 28f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr.SetVisibleName( "Cerveja Lago");
		
		islScr = CreateIsland(502, 3f, 20f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr.SetVisibleName( "Mar de Ouro");
		
		islScr = CreateIsland(503, 16f, 26f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		islScr.SetVisibleName( "Condenar");
		
		int[] iid = new int[]{ 11, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {-10, 13},{13, 10},{-16, 3},{18, -6},{-14, -13}, {0, -17} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		// islScr keeps this island because the three CreateIsland calls after it do not assign
		// islScr. The opponent ship further down is sent to it.
		islScr = CreateIsland(11, 3f, -19f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		
		CreateIsland(101, -2f, 3f, UnityEngine.Random.Range(0, 360));
		CreateIsland(102, 0f, -4f, UnityEngine.Random.Range(0, 360));
		CreateIsland(103, 6f, 0f, UnityEngine.Random.Range(0, 360));
		
		gmObjScr = CreateGameObject(1, -22f, 13f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, -10f, -16f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 10f, 4f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		CreateShipAtPosition(1, 0, 21f, -20f, 310f );
		
		// Type 1 ship of player number 2, sent through SendShipToIsland to the model 11 island at
		// (3, -19).
		ShipControl scr = CreateShipAtPosition(1, 2, -8f, -22f, 50f).GetComponent<ShipControl>();
		scr.SendShipToIsland(islScr.gameObject);
		
		CreateShipAtPosition(3, 10, -6f, 25f, 185f );
		CreateShipAtPosition(3, 10, 6f, 17f, 195f );
		CreateShipAtPosition(3, 10, 17f, 20f, 190f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twenty-second map: the player owns three named islands with villages and marketplaces, and a
	/// pirate ship is sent to each one while islScr still points at it. Five shuffled islands, a
	/// fully built opponent island and three pirate islands complete the map.
	/// </summary>
	private void InitCampaignMap22() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 100, 100, 100, 0, 0});
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 500, 500, 0, 50});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(1, -10f, -12f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		islScr.SetVisibleName( "Cerveja Lago");
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		// The ship is created here so SendShipToIsland still sees this island in islScr. Moved
		// below the next CreateIsland, it would target that island instead.
		ShipControl scr = CreateShipAtPosition(3, 10, -6f, 0f, 202f).GetComponent<ShipControl>();
		scr.SendShipToIsland(islScr.gameObject);
		
		islScr = CreateIsland(2, 3f, -20f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		islScr.SetVisibleName( "Mar de ouro");
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		scr = CreateShipAtPosition(3, 10, 6f, -5f, 195f).GetComponent<ShipControl>();
		scr.SendShipToIsland(islScr.gameObject);
		
		islScr = CreateIsland(3, 16f, -14f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );		
		islScr.SetVisibleName( "Condenar");
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		scr = CreateShipAtPosition(3, 10, 18f, -2f, 190f).GetComponent<ShipControl>();
		scr.SendShipToIsland(islScr.gameObject);

		int[] iid = new int[]{ 11, 11, 12, 12, 13 };
		int[,] pos = new int[,]{ {-10, -27},{0, -2},{13, -3},{21, 10},{4, 12} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		islScr = CreateIsland(1, -13f, 4f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingMiner );
		islScr.BuildBuilding( BaseOrder.buildingFoundry );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		
		islScr = CreateIsland(501, -10f, 21f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 3f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(502, 6f, 26f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 3f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(503, 21f, 24f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 2f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		gmObjScr = CreateGameObject(1, -18f, 13f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 24f, 0f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 18f, -28f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		CreateShipAtPosition(0, 0, 16f, -10f, 340f );
		CreateShipAtPosition(0, 2, -8f, 3f, 100f );
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twenty-third map: five pirate islands, each with a growth of 4, lie around the centre. Six
	/// unowned islands are shuffled, opponent number 2 owns one fortified island, and three model
	/// 100 islands sit near the origin. The player owns no island but has three type 3 ships, and
	/// five pirate ships are placed near the centre without destinations.
	/// </summary>
	private void InitCampaignMap23() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 200, 200, 0, 0});
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 500, 500, 500, 0, 50});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(501, -8f, 3f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
				
		islScr = CreateIsland(502, 11f, 10f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(503, -2f, -7f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 4f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );

		islScr = CreateIsland(501, 11f, -6f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 4f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
				
		islScr = CreateIsland(502, -1f, 13f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 4f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		
		int[] iid = new int[]{ 11, 11, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {4, 25},{-10, 21},{21, 18}, {23, 2}, {-14, -8}, {6, -16} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		islScr = CreateIsland(1, 22f, -13f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.BuildBuilding( BaseOrder.buildingFoundry );		
		islScr.BuildBuilding( BaseOrder.buildingFortress );		
		
		CreateIsland(100, 0f, 3f, UnityEngine.Random.Range(0, 360));
		CreateIsland(100, 6f, 3f, UnityEngine.Random.Range(0, 360));
		CreateIsland(100, 3f, -2f, UnityEngine.Random.Range(0, 360));
		
		gmObjScr = CreateGameObject(1, -18f, 13f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 28f, 10f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 14f, -21f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		CreateShipAtPosition(3, 0, -12f, -16f, 40f );
		CreateShipAtPosition(3, 0, -9f, -17f, 30f );
		CreateShipAtPosition(3, 0, -6f, -18f, 20f );
		CreateShipAtPosition(0, 2, 22f, -8f, 0f );
		
		CreateShipAtPosition(3, 10, -6f, -2f, 240f );
		CreateShipAtPosition(3, 10, -5f, 8f, 300f );
		CreateShipAtPosition(3, 10, 4f, -7f, 170f );
		CreateShipAtPosition(3, 10, 5f, 11f, 15f );
		CreateShipAtPosition(3, 10, 12f, 2f, 85f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
	
	/// <summary>
	/// Twenty-fourth map: the pirate player owns models 511 to 513 at positive x and y, and ten
	/// unowned islands are shuffled. Opponents number 2 and number 3 each own one island valued at
	/// 10000, and the player owns one island with three buildings at (-12, -16).
	/// </summary>
	private void InitCampaignMap24() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 200, 200, 0, 0});
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 200, 200, 200, 0, 50});
		enem2 = CreatePlayer("Player_3", 3, 1, new float[] { 100, 100, 100, 0, 50});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(511, 17f, 26f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(512, 18f, 19f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(513, 26f, 22f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		// Ten models over ten rows, including resource models 111 to 113: the largest shuffle in
		// this class.
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 13, 13, 111, 112, 113 };
		int[,] pos = new int[,]{ {0, 14},{-10, 9},{11, 10},{3, 2},{20, 3}, {-6, -7}, {11, -6}, {-15, 0}, {3, -14}, {30, 3} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}
		
		islScr = CreateIsland(1, 22f, -13f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.islandTotalValue = 10000;
		
		islScr = CreateIsland(1, -10f, 22f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		// The island comes progressively with each building we bring
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		islScr.BuildBuilding( BaseOrder.buildingMiner );		
		islScr.islandTotalValue = 10000;
		
		islScr = CreateIsland(1, -12f, -16f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6f);
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		
		gmObjScr = CreateGameObject(1, 5f, 24f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 28f, 10f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 12f, -17f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		CreateShipAtPosition(0, 0, -9f, -12f, 40f );
		CreateShipAtPosition(0, 2, 21f, -9f, 0f );
		CreateShipAtPosition(0, 3, -7f, 19f, 135f );
		
		CreateShipAtPosition(3, 10, 14f, 22f, 213f );
		CreateShipAtPosition(3, 10, 24f, 17f, 216f );
		CreateShipAtPosition(3, 10, 15f, 14f, 220f );
		
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
		
	}
	
	/// <summary>
	/// Twenty-fifth map: the player and both opponents each own a cluster of three islands, and the
	/// third island of each cluster is valued at 100000. The opponents' third islands also carry a
	/// shipyard and a fortress. Pirate islands and three pirate ships sit at positive x and y,
	/// eight islands are shuffled, and resource models 101 to 103 near the centre get a growth base
	/// of 10.
	/// </summary>
	private void InitCampaignMap25() 
	{
		curPl = CreatePlayer("Player_0", 0, 0, new float[] { 500, 200, 200, 0, 0});
		enem1 = CreatePlayer("Player_2", 2, 1, new float[] { 100, 100, 100, 0, 50});
		enem2 = CreatePlayer("Player_3", 3, 1, new float[] { 100, 100, 100, 0, 50});
		pirates = CreatePlayer("Player_10", 10, 10, new float[] { 0});
		
		islScr = CreateIsland(1, -10f, -17f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );		
		
		islScr = CreateIsland(2, -14f, -10f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(3, -18f, -16f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( curPl.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.islandTotalValue = 100000;
		
		// Each side's single ship is created right after that side's islands: the player's here,
		// and the opponents' after their own clusters.
		CreateShipAtPosition(0, 0, -9f, -12f, 40f );
		
		islScr = CreateIsland(1, 20f, -17f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(2, 24f, -10f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(3, 28f, -16.5f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem1.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		islScr.islandTotalValue = 100000;
		
		CreateShipAtPosition(0, 2, 18f, -11f, 310f );
		
		islScr = CreateIsland(1, -5f, 23f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(2, -10f, 16f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		
		islScr = CreateIsland(3, -12f, 23f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetOwner( enem2.GetComponent<PlayerControl>() );
		islScr.BuildBuilding( BaseOrder.buildingVillage );
		islScr.BuildBuilding( BaseOrder.buildingMarketplace );		
		islScr.BuildBuilding( BaseOrder.buildingShipYard );
		islScr.BuildBuilding( BaseOrder.buildingFortress );
		islScr.islandTotalValue = 100000;
		
		CreateShipAtPosition(0, 3, -7f, 19f, 135f );
		
		islScr = CreateIsland(501, 21f, 26f, Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resForests, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(502, 24f, 19f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		islScr = CreateIsland(503, 33f, 18f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 6f);
		islScr.SetOwner( pirates.GetComponent<PlayerControl>() );
		
		CreateShipAtPosition(3, 10, 29f, 14f, 213f );
		CreateShipAtPosition(3, 10, 20f, 14f, 216f );
		CreateShipAtPosition(3, 10, 18f, 22f, 220f );
		
		int[] iid = new int[]{ 11, 11, 11, 12, 12, 12, 13, 13 };
		int[,] pos = new int[,]{ {11, 25},{5, 18},{-10, 5},{-19, 0},{22, 6}, {30, -1}, {7, -10}, {3, -17} };
		
		//suffling islands
		for ( int i = 0; i < iid.Length; i++ )
		{
			int id = iid[i];
			int rnd = UnityEngine.Random.Range(i, iid.Length);
			iid[i] = iid[rnd];
			iid[rnd] = id;
		}
		for (int i = 0; i < iid.Length; i++ )
		{
			CreateIsland(iid[i], pos[i, 0], pos[i,1], UnityEngine.Random.Range(0, 360));
		}		
		
		islScr = CreateIsland(101, 0f, 5f, Random.Range(0, 360)).GetComponent<IslandControl>();
		// A growth base of 10 is the highest set anywhere in this class.
		islScr.SetResourceGrowBase(BaseOrder.resForests, 10f);
		islScr = CreateIsland(102, 8f, 9f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resStone, 10f);
		islScr = CreateIsland(103, 10f, 1f, UnityEngine.Random.Range(0, 360)).GetComponent<IslandControl>();
		islScr.SetResourceGrowBase(BaseOrder.resIron, 10f);
		
		gmObjScr = CreateGameObject(1, 5f, 24f, 130f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 28f, 10f, 230f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		gmObjScr = CreateGameObject(1, 12f, -17f, 330f).GetComponent<GameObjectControl>();
		gmObjScr.actionType = 1;
		
		// As in every builder, the human player is marked current only after all players and
		// islands exist.
		SeaEmpire3Engine.SetCurrentPlayer( curPl );
	}
}
