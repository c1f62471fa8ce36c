/*
 * Builds a fixed demo map behind the main menu with sounds muted. It creates players 0, 1 and 2,
 * pirate player 10, twelve islands at hard-coded spots, and ships bound to neutral resource
 * islands. Players 0, 1 and 2 each own one island with all six buildings, and the pirate owns one
 * island. After setup the current player is set, its id is then overwritten with 9, and all four
 * player objects are deactivated. A 100-village win condition is registered, and menu 500 or 400
 * is queued depending on whether the campaign was played before.
 */
using UnityEngine;

public class MenuGameInit : GameInitAbstract
{
	GameObject curPl = null;
	GameObject enem1 = null;
	GameObject enem2 = null;
	GameObject pirat = null;
	IslandControl islScr = null;
	ShipControl shpCtrl = null;
	
	IslandControl[] isls;
	
	public override void InitMap()
	{
		SeaEmpire3Engine.Audio.soundsEnabled = false;
		
		// Players 0 to 2 share the same four-value starting array; the pirate gets a single zero.
		curPl = CreatePlayer("Player_0", 0, 0, new float[]{ 0,0,0,100 });
		enem1 = CreatePlayer("Player_1", 1, 0, new float[]{ 0,0,0,100 });
		enem2 = CreatePlayer("Player_2", 2, 0, new float[]{ 0,0,0,100 });
		pirat = CreatePlayer("Player_10", 10, 0, new float[]{ 0 });
				
		// The array has room for 15 islands; indices 0 to 11 are filled below.
		isls = new IslandControl[15];
		
		islScr = CreateIsland(2, 3,-7, 135).GetComponent<IslandControl>();
		islScr.SetOwner(curPl.GetComponent<PlayerControl>());

		islScr.name = "Isl1";
		// Each owned island receives all six buildings at once, village first; islands 7 and 11
		// repeat the same sequence.
		islScr.BuildBuilding(BaseOrder.buildingVillage);
		islScr.BuildBuilding(BaseOrder.buildingMarketplace);
		islScr.BuildBuilding(BaseOrder.buildingShipYard);
		islScr.BuildBuilding(BaseOrder.buildingMiner);
		islScr.BuildBuilding(BaseOrder.buildingFoundry);
		islScr.BuildBuilding(BaseOrder.buildingFortress);
		// Hides the island's Player_ring renderer, as is done for each of the four owned islands.
		islScr.gameObject.transform.FindChild("Player_ring").GetComponent<Renderer>().enabled = false;
		isls[0] = islScr;

		
		islScr = CreateIsland(101, -10,-2, 270).GetComponent<IslandControl>();
		islScr.name = "Isl2";
		// Each neutral island raises one resourcesGrowBase entry to 0.01, indexed by a resource
		// constant from BaseOrder.
		islScr.resourcesGrowBase[BaseOrder.resForests] = 0.01f;
		isls[1] = islScr;
		
		
		islScr = CreateIsland(3, 7, 8, 180).GetComponent<IslandControl>();
		islScr.name = "Isl3";
		islScr.resourcesGrowBase[BaseOrder.resIron] = 0.01f;
		isls[2] = islScr;
		
		
		islScr = CreateIsland(2, -5, 9, 90).GetComponent<IslandControl>();
		islScr.name = "Isl4";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[3] = islScr;
		
		islScr = CreateIsland(102, -17, 4, 90).GetComponent<IslandControl>();
		islScr.name = "Isl5";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[4] = islScr;
		
		islScr = CreateIsland(103, -15, -10, 90).GetComponent<IslandControl>();
		islScr.name = "Isl6";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[5] = islScr;
		
		
		islScr = CreateIsland(2, -6, -12, 25).GetComponent<IslandControl>();
		islScr.SetOwner(enem1.GetComponent<PlayerControl>());
		islScr.name = "Isl7";
		
		islScr.BuildBuilding(BaseOrder.buildingVillage);
		islScr.BuildBuilding(BaseOrder.buildingMarketplace);
		islScr.BuildBuilding(BaseOrder.buildingShipYard);
		islScr.BuildBuilding(BaseOrder.buildingMiner);
		islScr.BuildBuilding(BaseOrder.buildingFoundry);
		islScr.BuildBuilding(BaseOrder.buildingFortress);
		islScr.gameObject.transform.FindChild("Player_ring").GetComponent<Renderer>().enabled = false;
		isls[6] = islScr;
		
		islScr = CreateIsland(103, -10,18, 340).GetComponent<IslandControl>();
		islScr.name = "Isl8";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[7] = islScr;
		
		
		islScr = CreateIsland(101, 0,22, 0).GetComponent<IslandControl>();
		islScr.name = "Isl9";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[8] = islScr;
		
		

		islScr = CreateIsland(1, -22, 13, 0).GetComponent<IslandControl>();
		islScr.name = "Isl10";
		islScr.resourcesGrowBase[BaseOrder.resStone] = 0.01f;
		isls[9] = islScr;
		
		
		islScr = CreateIsland(2, 16,2, 250).GetComponent<IslandControl>();
		islScr.SetOwner(enem2.GetComponent<PlayerControl>());
		islScr.name = "Isl11";
		islScr.BuildBuilding(BaseOrder.buildingVillage);
		islScr.BuildBuilding(BaseOrder.buildingMarketplace);
		islScr.BuildBuilding(BaseOrder.buildingShipYard);
		islScr.BuildBuilding(BaseOrder.buildingMiner);
		islScr.BuildBuilding(BaseOrder.buildingFoundry);
		islScr.BuildBuilding(BaseOrder.buildingFortress);
		islScr.gameObject.transform.FindChild("Player_ring").GetComponent<Renderer>().enabled = false;
		isls[10] = islScr;
		
		islScr = CreateIsland(501, 16,-12, 250).GetComponent<IslandControl>();
		islScr.SetOwner(pirat.GetComponent<PlayerControl>());
		islScr.name = "Isl12";
		islScr.gameObject.transform.FindChild("Player_ring").GetComponent<Renderer>().enabled = false;
		isls[11] = islScr;

		
		// Each ship below is bound to one neutral island by SetResourceIsland, picked by its isls
		// index; for example, isls[2] is Isl3.
		shpCtrl = CreateShipAtPosition(0, 0,  5, 2, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[2].gameObject);

		
		shpCtrl = CreateShipAtPosition(0, 0,  -1.5f, 3.5f, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[3].gameObject);
		
		shpCtrl = CreateShipAtPosition(1, 0, -5f,  -2, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[1].gameObject);
		
		
		shpCtrl = CreateShipAtPosition(0, 1, -9,  -8, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[5].gameObject);

		shpCtrl = CreateShipAtPosition(1, 1, -15,  0, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[4].gameObject);
		
		
		shpCtrl = CreateShipAtPosition(1, 2, 14f,  5, 0).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[8].gameObject);
		
		
		shpCtrl = CreateShipAtPosition(1, 2, 3,  8, 350).GetComponent<ShipControl>();
		shpCtrl.SetResourceIsland(isls[7].gameObject);
		
		
		// The two ships created with 10 get no resource island; shpCtrl is simply overwritten.
		shpCtrl = CreateShipAtPosition(3, 10, 12, -12, 0).GetComponent<ShipControl>();
		shpCtrl = CreateShipAtPosition(3, 10, 19, -10, 320).GetComponent<ShipControl>();
		
		SeaEmpire3Engine.SetCurrentPlayer(curPl);
		
		// Overwrites the id that was just set; 9 matches none of the players 0, 1, 2 and 10
		// created above.
		SeaEmpire3Engine.currentPlayerId = 9;
		
		// All four player objects are deactivated only after the islands and ships have been set
		// up with them.
		curPl.SetActive(false);
		enem1.SetActive(false);
		enem2.SetActive(false);
		pirat.SetActive(false);
		
		curPl.GetComponent<PlayerControl>().shipToFollow = null;
		// This condition needs 100 villages, while the map has only twelve islands.
		SeaEmpire3Engine.winConditions.AddBuildingVillageCondition(100, false);
		
		if(SeaEmpire3Engine.playedCampaignBefore)
		{
			SeaEmpire3Menus.AddMenuToShow(500);
		}
		else
		{
			SeaEmpire3Menus.AddMenuToShow(400);
		}
	}
}
