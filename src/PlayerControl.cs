/*
 * PlayerControl holds one player's resource stock, owned islands and per-type ship and building
 * tallies, and it moves a marker that spins and follows a selected ship. InitPlayer must run
 * before anything else, because it allocates every array and list the other methods index. An
 * outside caller drives the logic through DoPlayerJob: an ai value of 10 or more runs the pirate
 * routine, 1 to 9 runs the economic AI, and 0 does nothing. The economic AI refreshes its
 * affordability cache and ship list on each call, then assigns ship jobs, queues ships and
 * buildings, sells surplus ships and trades resources. All of this goes through SeaEmpire3Engine
 * tables and IslandControl and ShipControl calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerControl : MonoBehaviour {

	public int globalGameId;
	public int id;
	/// <summary>
	/// 0 means no automated play, 1 to 9 the economic AI, and 10 or more the pirate routine (see
	/// DoPlayerJob).
	/// </summary>
	public int ai;
	/// <summary>
	/// Indexed by resource id and sized by SeaEmpire3Engine.resourcesCount in InitPlayer; purchases
	/// in DoAiJob subtract gold without a floor check.
	/// </summary>
	public float[] resources;
	/// <summary>
	/// The ship whose position the marker copies every frame in Update; set through
	/// SetSelectedShip.
	/// </summary>
	public ShipControl shipToFollow;
	/// <summary>
	/// The type-1 ship currently sent to settle. DoAiJob drops it once the ship changes type, gets
	/// a resource island or starts loading.
	/// </summary>
	public ShipControl shipToBuildVillage;
	/// <summary>
	/// The type-2 ship currently sent to bribe; DoAiJob drops it only if its type is no longer 2.
	/// </summary>
	public ShipControl shipToBribeVillage;
	/// <summary>
	/// Mirrors islandsOwn.Count after every AddIsland or RemoveIsland.
	/// </summary>
	public int islandsSettled;

	private List<IslandControl> islandsOwn;
	/// <summary>
	/// Per-type totals over owned islands. They change only when RecalculateBuildingsCount runs,
	/// which DoAiJob does not call, so they can lag behind construction.
	/// </summary>
	private int[] buildingsCount;
	private List<ShipControl> shipsOwn;
	/// <summary>
	/// Per-type ship tallies rebuilt from scratch by RecalculateShipsCount.
	/// </summary>
	public int[] shipsCount;

	/// <summary>
	/// Affordability caches filled by UpdateWhatCanBeBuilt; they are only valid right after that
	/// call.
	/// </summary>
	private bool[] buildingsCanBuild;
	private bool[] shipsCanBuild;

	/// <summary>
	/// Rotating cursors passed to the engine's island finders; both wrap to 0 at
	/// resourceMiningOrder.Length.
	/// </summary>
	private int resourceVillagePosition = 0;
	private int resourceMiningPosition = 1;

	/// <summary>
	/// Id of the player the pirate ships target next; advanced by IncreasePirateAttackPlayerId.
	/// </summary>
	public int pirateAttackPlayer = 0;
	public float playerSpeedMultiplier = 1;
	public bool playerNoMoney = false;

	public void InitPlayer(int playerId, string playerName){
		
		id = playerId;
		// name is the inherited UnityEngine.Object name, so this renames the player's GameObject.
		name = playerName;
		// New arrays start at zero, so a fresh player owns no resources until AddResources or
		// AddResource is called.
		resources = new float[SeaEmpire3Engine.resourcesCount];
		shipToFollow = null;
		shipToBuildVillage = null;
		
		islandsSettled = 0;
		islandsOwn = new List<IslandControl>();
		
		buildingsCount = new int[SeaEmpire3Engine.buildingsCount];
		shipsOwn = new List<ShipControl>();
		shipsCount = new int[SeaEmpire3Engine.shipsCount];
		
		buildingsCanBuild = new bool[SeaEmpire3Engine.buildingsCount];
		shipsCanBuild = new bool[SeaEmpire3Engine.shipsCount];

		resourceVillagePosition = 0;
		resourceMiningPosition = 1;
	}
	
	/// <summary>
	/// res may be shorter than resources, in which case the remaining entries are untouched; a
	/// longer array throws IndexOutOfRangeException.
	/// </summary>
	public void AddResources(float[] res){
		for (int i=0; i < res.Length; i++){
			resources[i] += res[i];
		}
	}
	
	public void AddResource(int resourceId, float count){
		resources[resourceId] += count;
	}
	
	/// <summary>
	/// Duplicate islands are ignored, so islandsSettled counts each island once.
	/// </summary>
	public void AddIsland(IslandControl isl){
		if (!islandsOwn.Contains(isl)) {
				islandsOwn.Add(isl);
		}
		islandsSettled = islandsOwn.Count;
	}
	
	/// <summary>
	/// Removing an island the player does not own changes nothing except re-syncing islandsSettled.
	/// </summary>
	public void RemoveIsland(IslandControl isl){
		if (islandsOwn.Contains(isl)) {
				islandsOwn.Remove(isl);
		}
		islandsSettled = islandsOwn.Count;
	}

	/// <summary>
	/// Takes a share of each resource, then destroys one building on the given island. Gold and
	/// plates are always taken. Iron, stone and forests are taken only while the budget is still
	/// positive. Each unit costs the budget a fixed weight: a quarter for gold, 10 for plates, 5
	/// for iron, 2 for stone and 10 for forests. Example: with 5000 gold and 50 plates, 3500 gold
	/// leaves 1000 - 875 = 125, then 45 plates leave 125 - 450 = -325, so no iron, stone or forests
	/// are taken.
	/// </summary>
	public void GiveSomeResourcesToPirate(GameObject isl){
		float budgetLeft = 1000;
		int[] resourcesToSell = new int[SeaEmpire3Engine.resourcesCount];
		int nOfResourcesSold = 0;
		// Above the cap, a fixed amount is taken; below it, 90% is taken, truncated to an int. For
		// example, 1000 gold gives 900.
		if (resources[BaseOrder.resGold] >= 4000) {
			resourcesToSell[BaseOrder.resGold] = 3500;
		} else {
			resourcesToSell[BaseOrder.resGold] = (int) (resources[BaseOrder.resGold] * 0.9f);
		}
		// Integer division, so 3 units give 0 toward the budget. budgetLeft can go negative, and
		// the later resources are then skipped.
		budgetLeft -= resourcesToSell[BaseOrder.resGold] / 4;
		resources[BaseOrder.resGold] -= resourcesToSell[BaseOrder.resGold];
		if (resourcesToSell[BaseOrder.resGold] > 0) {
			nOfResourcesSold++;
		}
		if (resources[BaseOrder.resPlates] >= 100) {
			resourcesToSell[BaseOrder.resPlates] = 90;
		} else {
			resourcesToSell[BaseOrder.resPlates] = (int) (resources[BaseOrder.resPlates] * 0.9f);
		}
		budgetLeft -= resourcesToSell[BaseOrder.resPlates] * 10;
		resources[BaseOrder.resPlates] -= resourcesToSell[BaseOrder.resPlates];
		if (resourcesToSell[BaseOrder.resPlates] > 0) {
			nOfResourcesSold++;
		}
		if (budgetLeft > 0) {
			if (resources[BaseOrder.resIron] >= 200) {
				resourcesToSell[BaseOrder.resIron] = 170;
			} else {
				resourcesToSell[BaseOrder.resIron] = (int) (resources[BaseOrder.resIron] * 0.9f);
			}
			budgetLeft -= resourcesToSell[BaseOrder.resIron] * 5;
			resources[BaseOrder.resIron] -= resourcesToSell[BaseOrder.resIron];
			if (resourcesToSell[BaseOrder.resIron] > 0) {
				nOfResourcesSold++;
			}
		}
		if (budgetLeft > 0) {
			if (resources[BaseOrder.resStone] >= 500) {
				resourcesToSell[BaseOrder.resStone] = 450;
			} else {
				resourcesToSell[BaseOrder.resStone] = (int) (resources[BaseOrder.resStone] * 0.9f);
			}
			budgetLeft -= resourcesToSell[BaseOrder.resStone] * 2;
			resources[BaseOrder.resStone] -= resourcesToSell[BaseOrder.resStone];
			if (resourcesToSell[BaseOrder.resStone] > 0) {
				nOfResourcesSold++;
			}
		}
		// Forests are taken only if fewer than four resources were taken already.
		if (budgetLeft > 0 && nOfResourcesSold < 4) {
				if (resources[BaseOrder.resForests] >= 1000) {
						resourcesToSell[BaseOrder.resForests] = 900;
				} else {
						resourcesToSell[BaseOrder.resForests] = (int)(resources[BaseOrder.resForests] * 0.9f);
				}
				budgetLeft -= resourcesToSell[BaseOrder.resForests] * 10;
				resources[BaseOrder.resForests] -= resourcesToSell[BaseOrder.resForests];
				if (resourcesToSell[BaseOrder.resForests] > 0) {
						nOfResourcesSold++;
				}
		}
		IslandControl island = isl.GetComponent<IslandControl> ();
		int buildingTypeDestroy = 0;
		int destroyableBuildingsCount = 0;
		// Types 0 and the last type are never counted or picked; type 0, the village, is destroyed
		// only when none of the others is built.
		for (int i = 1; i < SeaEmpire3Engine.buildingsCount -1; i++){
			destroyableBuildingsCount += island.buildingsBuilt[i];
		}
		// The int overload of Random.Range excludes its upper bound. With nothing destroyable it
		// returns 0, and the branch below is skipped, leaving type 0 selected.
		int buildingDestroyPos = Random.Range(0, destroyableBuildingsCount);
		if (destroyableBuildingsCount > 0) {
			int a = 0;
			for (int i = 1; i < SeaEmpire3Engine.buildingsCount -1; i++){
				if (island.buildingsBuilt[i] > 0) {
					if (a == buildingDestroyPos) {
						buildingTypeDestroy = i;
					}
					a++;
				}
			}
		}
		island.DestroyBuilding(buildingTypeDestroy);
		// The dialog only appears for the local player. selectedObject is set first so the dialog
		// refers to this island, and parameter tells it which building type was lost.
		if (id == SeaEmpire3Engine.currentPlayerId) {
			MenuInfoSmall sm = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
			SeaEmpire3Engine.selectedObject = isl;
			sm.parameter = buildingTypeDestroy;
			sm.SetResourcesToAdd(resourcesToSell);
			SeaEmpire3Menus.AddMenuToShow(67);//show that resources was given
		}
	}

	/// <summary>
	/// Child 0 of this object is the marker whose renderer is hidden while no ship is selected.
	/// </summary>
	public void SetSelectedShip(ShipControl obj){
		if (obj == null) {
			shipToFollow = null;
			transform.GetChild(0).GetComponent<Renderer>().enabled = false;
		} else {
			transform.GetChild(0).GetComponent<Renderer>().enabled = true;
			shipToFollow = obj;
		}
	}
	
	void Update () {
		// The marker spins at 20 degrees per second, scaled by the global speed multiplier.
		transform.Rotate (0, Time.deltaTime * SeaEmpire3Engine.speedMultiplier*20, 0);
		if (shipToFollow != null) {
			transform.position = shipToFollow.transform.position;
		}
	}

	/// <summary>
	/// A building is affordable only if every resource meets its price row. Ships are checked only
	/// against gold, forests and plates, using price columns 0, 1 and 2.
	/// </summary>
	private void UpdateWhatCanBeBuilt(){
		for (int i=0; i < SeaEmpire3Engine.buildingsCount; i++) {
			buildingsCanBuild[i] = true;
			for (int j=0; j < SeaEmpire3Engine.resourcesCount; j++) {
				if (resources[j] < SeaEmpire3Engine.buildingPrices[i,j]) {
						buildingsCanBuild[i] = false;
				}
			}
		}
		for (int i=0; i < SeaEmpire3Engine.shipsCount; i++) {
			if (resources[BaseOrder.resGold] >= SeaEmpire3Engine.shipPrices[i,0] && resources[BaseOrder.resForests] >= SeaEmpire3Engine.shipPrices[i,1] && resources[BaseOrder.resPlates] >= SeaEmpire3Engine.shipPrices[i,2]) {
				shipsCanBuild[i] = true;
			} else {
				shipsCanBuild[i] = false;
			}
		}
	}

	/// <summary>
	/// Recomputes both caches on each call, so the answer reflects the current resources.
	/// </summary>
	public bool CanBuildBuilding(int buildingId){
		UpdateWhatCanBeBuilt();
		return buildingsCanBuild[buildingId];
	}

	/// <summary>
	/// Zeroes the totals and then sums buildingsBuilt over every owned island.
	/// </summary>
	public void RecalculateBuildingsCount(){
		for (int i=0; i < SeaEmpire3Engine.buildingsCount;i++){
			buildingsCount[i] = 0;
		}
		for (int i=0; i < islandsOwn.Count; i++){
			for (int j=0; j < SeaEmpire3Engine.buildingsCount; j++){
				buildingsCount[j] += islandsOwn[i].buildingsBuilt[j];
			}
		}
	}

	public int GetBuildingsCount(int buildingId){
		return buildingsCount[buildingId];
	}

	public int GetShipsCount(int shipId){
		return shipsCount[shipId];
	}

	/// <summary>
	/// Rebuilds shipsOwn and shipsCount from every GameObject tagged Boat whose ownerId matches
	/// this player. Each such object needs a ShipControl, and its type must be a valid ship index.
	/// </summary>
	public void RecalculateShipsCount(){
		for (int i=0; i < SeaEmpire3Engine.shipsCount; i++){
			shipsCount[i] = 0;
		}
		shipsOwn = new List<ShipControl>();
		GameObject[] boats = GameObject.FindGameObjectsWithTag("Boat");
		foreach (GameObject obj in boats){
			ShipControl shp = obj.GetComponent<ShipControl>();
			if (shp.ownerId == this.id) {
				shipsCount[shp.type]++;
				shipsOwn.Add(shp);
			}
		}
	}

	/// <summary>
	/// Uses the current mining cursor, then advances it, so successive ships are steered toward
	/// different entries of the mining order.
	/// </summary>
	public IslandControl GetNextIslandForResources(ShipControl shp){
		IslandControl isl = SeaEmpire3Engine.FindBestIslandWithResource(resourceMiningPosition, shp.transform, SeaEmpire3Engine.shipCapacities[shp.type]);
		resourceMiningPosition++;
		if (resourceMiningPosition >= SeaEmpire3Engine.resourceMiningOrder.Length) {
			resourceMiningPosition = 0;
		}
		return isl;
	}

	/// <summary>
	/// With ai 0, the call does nothing.
	/// </summary>
	public void DoPlayerJob(float time){
		if (ai >= 10) {
			//its pirate!
			DoPirateJob (time);
		} else if (ai > 0) {
			DoAiJob (time);
		}
	}

	public void DoAiJob(float time){
		// Both refreshes must come first: every decision below reads shipsCanBuild,
		// buildingsCanBuild, shipsOwn and shipsCount.
		UpdateWhatCanBeBuilt ();
		RecalculateShipsCount ();

		if (shipToBuildVillage != null) {
			if (shipToBuildVillage.type != 1 || shipToBuildVillage.islandResource != null || shipToBuildVillage.loadingTime > 0) {
				shipToBuildVillage = null;
			}
		}
		if (shipToBribeVillage != null) {
			if(shipToBribeVillage.type != 2) {
				shipToBribeVillage = null;
			}
		}
		//assign jobs
		for (int i = 0; i < shipsOwn.Count; i++) {
			if (shipsOwn[i].type == 0) {
				if (shipsOwn[i].islandDst == null) {
					//no dest, need to give
					shipsOwn[i].SetResourceIsland(GetNextIslandForResources(shipsOwn[i]).gameObject);
				}
			} if (shipsOwn[i].type == 1) {
				// Only one settler is chosen per call, because shipToBuildVillage is set as soon
				// as one ship is picked.
				if (shipToBuildVillage == null && buildingsCanBuild[BaseOrder.buildingVillage] && SeaEmpire3Engine.islandsToSettle.Count > 0) {
					//no boat to settle and can - we need one!
					IslandControl savedIslandToSettle = SeaEmpire3Engine.FindBestIslandToSettle(resourceVillagePosition);
					// Clearing islandResource and loadingTime keeps the release check at the top
					// of the next call from dropping this settler.
					shipsOwn[i].islandResource = null;
					shipsOwn[i].loadingTime = 0;
					shipsOwn[i].SendShipToIsland(savedIslandToSettle.gameObject);
					shipToBuildVillage = shipsOwn[i];
					resourceVillagePosition++;
					// The village cursor wraps on the mining order's length, like
					// resourceMiningPosition.
					if (resourceVillagePosition >= SeaEmpire3Engine.resourceMiningOrder.Length) {
						resourceVillagePosition = 0;
					}
				} else {
					if (shipsOwn[i].islandDst == null) {
						//no dest, but there is settle task and we have enough
						shipsOwn[i].SetResourceIsland(GetNextIslandForResources(shipsOwn[i]).gameObject);
					}
				}
			}
			if (shipsOwn[i].type == 2) {
				// A bribe ship is claimed only when the engine finds an enemy island; otherwise
				// the ship keeps whatever it was doing.
				if (shipToBribeVillage == null) {
					//can bribe - need this ship :)
					IslandControl savedIslandToBribe = SeaEmpire3Engine.FindEnemyIslandToBribe (id);
					if (savedIslandToBribe != null) {
						shipsOwn[i].islandResource = null;
						shipsOwn[i].loadingTime = 0;
						shipsOwn[i].SendShipToIsland(savedIslandToBribe.gameObject);
						shipToBribeVillage = shipsOwn[i];
					}
				}
			}
		}

		// basic decisions when to build some ships/buildings
		if (buildingsCount[BaseOrder.buildingShipYard] == 1) {
			// have only 1 building, and this is boat part
			// that means that we are in first step of game (initial 500 resource, need much resources and one small boat)
			// we will do:
			// resource ship - 3
			// small boat - 5
			// settle ship - 1
			int shipTypeToBuild = -1;
			// Type 1 is checked after type 0, so it wins when both qualify. Example: with 2
			// resource islands (limit 4), 1 type-0 ship and 2 type-1 ships, both affordable, type
			// 1 is chosen.
			if ((shipsCount[0] + shipsCount[1]) < (2 * SeaEmpire3Engine.islandsForResources.Count)) {
				if (shipsCount[0] < 3 && shipsCanBuild[0]){
						shipTypeToBuild = 0;
				}
				if (shipsCount[1] < 5 && shipsCanBuild[1]){
					shipTypeToBuild = 1;
				}
			} else if (SeaEmpire3Engine.islandsToSettle.Count > 0) {
					if (shipsCount[1] == 0 && shipsCanBuild[1]){
						shipTypeToBuild = 1;
					}
			} else if (shipsCount[2] == 0 && shipsCanBuild[2] && SeaEmpire3Engine.islandsToSettle.Count == 0){
				shipTypeToBuild = 2;
			}
			// The chosen type is queued on every owned island that reports it can build it, not
			// just one.
			if (shipTypeToBuild > -1) {
				for (int i=0; i < islandsOwn.Count; i++) {
					if (islandsOwn[i].CanBeShipBuild(shipTypeToBuild)) {
						islandsOwn[i].InitShipConstruction(shipTypeToBuild);
					}
				}
			}
		} else if (buildingsCount[BaseOrder.buildingShipYard] > 1) {
			bool shipyardRemoved = false;
			//we have civil part already, need to destroy it!
			for (int i=0; i < islandsOwn.Count; i++) {
				// Only one extra shipyard is removed per tick, and only on an island with no ship
				// being built. Shipyards are removed until one is left.
				if (!shipyardRemoved && islandsOwn[i].buildingsBuilt[BaseOrder.buildingShipYard] > 0 && islandsOwn[i].shipInProgress == -1) {
					islandsOwn[i].DestroyBuilding(BaseOrder.buildingShipYard);
					shipyardRemoved = true;
				}
			}

		}
		
		// too many ships - remove smallest one
		int shipTypeToRemove = -1;
		// More type-0 and type-1 ships than twice the resource islands marks one for sale, type 0
		// first.
		if ((shipsCount[0] + shipsCount[1]) > (2 * SeaEmpire3Engine.islandsForResources.Count)) {
			shipTypeToRemove = 1;
			if (shipsCount[0] > 0) {
				shipTypeToRemove = 0;
			}
		}
		// With no islands, the branches below override the choice above and decide which ship type
		// to sell.
		if (islandsOwn.Count == 0 && SeaEmpire3Engine.islandsToSettle.Count > 0) {
			if (resources[BaseOrder.resGold] < 200 || resources[BaseOrder.resForests] < 200 || resources[BaseOrder.resStone] < 200) {
				if (shipsCount[0] > 0) {
					shipTypeToRemove = 0;
				} else if (shipsCount[2] > 0) {
					shipTypeToRemove = 2;
				} else if (shipsCount[3] > 0) {
					shipTypeToRemove = 3;
				} else if (shipsCount[1] > 0) {
					shipTypeToRemove = 1;
				}
			}
		} else if (islandsOwn.Count == 0 && SeaEmpire3Engine.islandsToSettle.Count == 0){
			//no islands and no where to settle :( need to destroy all now!
			if (shipsCount[0] > 0) {
				shipTypeToRemove = 0;
			} else if (shipsCount[1] > 0) {
				shipTypeToRemove = 1;
			} else if (shipsCount[2] > 0) {
				shipTypeToRemove = 2;
			} else if (shipsCount[3] > 0) {
				shipTypeToRemove = 3;
			}
		}

		if (shipTypeToRemove != -1) {
			ShipControl shp = null;
			// Takes the first ship of the chosen type; setting i past Count ends the loop.
			for(int i = 0; i < shipsOwn.Count; i++){
				if (shipsOwn[i].type == shipTypeToRemove){
					shp = shipsOwn[i];
					i = shipsOwn.Count+2;
				}
			}
			if (shp != null) {
				// Only one ship is sold per call.
				shp.SellShipSelf ();
			}
		}
		// should upgrade to marketplace
		if (buildingsCount[BaseOrder.buildingMarketplace] < islandsOwn.Count && buildingsCanBuild[BaseOrder.buildingMarketplace]) {
			//need marketplace and got no one
			for (int i=0; i < islandsOwn.Count; i++) {
				if (islandsOwn[i].buildingsBuilt[BaseOrder.buildingMarketplace] == 0 && islandsOwn[i].CanBeBuildingBuild(BaseOrder.buildingMarketplace)){
					islandsOwn[i].InitBuildingConstruction(BaseOrder.buildingMarketplace);
				}
			}
		}
		// should build shipyard
		if (buildingsCount[BaseOrder.buildingShipYard] == 0 && islandsOwn.Count > 0 && buildingsCanBuild[BaseOrder.buildingShipYard] && islandsOwn[0].CanBeBuildingBuild(BaseOrder.buildingShipYard)) {
				islandsOwn[0].InitBuildingConstruction(BaseOrder.buildingShipYard);
		}
		// if have marketplace - sell extra resources
		if (buildingsCount[BaseOrder.buildingMarketplace] > 0) {
			// Any amount above a threshold is sold down to a keep level. For example, 1200 forests
			// sells 300 at resourceSellPrices and leaves 900.
			if (resources[BaseOrder.resForests] > 1000) {
				resources[BaseOrder.resGold] += (resources[BaseOrder.resForests]-900) * SeaEmpire3Engine.resourceSellPrices[BaseOrder.resForests];//wood is sold
				resources[BaseOrder.resForests] = 900;
			}
			if (resources[BaseOrder.resStone] > 1000) {
				resources[BaseOrder.resGold] += (resources[BaseOrder.resStone]-900) * SeaEmpire3Engine.resourceSellPrices[BaseOrder.resStone];//stone is sold
				resources[BaseOrder.resStone] = 900;
			}
			if (resources[BaseOrder.resIron] > 500) {
				resources[BaseOrder.resGold] += (resources[BaseOrder.resIron]-400) * SeaEmpire3Engine.resourceSellPrices[BaseOrder.resIron];//iron is sold
				resources[BaseOrder.resIron] = 400;
			}
			if (resources[BaseOrder.resPlates] > 200) {
				resources[BaseOrder.resGold] += (resources[BaseOrder.resPlates]-150) * SeaEmpire3Engine.resourceSellPrices[BaseOrder.resPlates];//steel is sold
				resources[BaseOrder.resPlates] = 150;
			}
		}
		// if have money - buy resources
		if (resources[BaseOrder.resGold] > 2000 && resources[BaseOrder.resForests] < 250) {
			// resource 1 = wood - buy one
			resources[BaseOrder.resForests] += 10;
			resources[BaseOrder.resGold] -= SeaEmpire3Engine.resourceBuyPrices[BaseOrder.resForests] * 10;
		}
		if (resources[BaseOrder.resGold] > 2000 && resources[BaseOrder.resStone] < 500) {
			// resource 2 = stone - buy one
			resources[BaseOrder.resStone] += 10;
			resources[BaseOrder.resGold] -= SeaEmpire3Engine.resourceBuyPrices[BaseOrder.resStone] * 10;
		}
		if (resources[BaseOrder.resGold] > 2000 && resources[BaseOrder.resIron] < 10) {
			// resource 3 = iron - buy one
			resources[BaseOrder.resIron] += 10;
			resources[BaseOrder.resGold] -= SeaEmpire3Engine.resourceBuyPrices[BaseOrder.resIron] * 10;
		}

		//to certain extent should upgrade to foundry and miner
		if (buildingsCount[BaseOrder.buildingFoundry] < 4 && buildingsCount[BaseOrder.buildingFoundry] < islandsOwn.Count && buildingsCanBuild[BaseOrder.buildingFoundry]) {
			//need foundry and got no one
			for (int i=0; i < islandsOwn.Count; i++) {
				if (islandsOwn[i].buildingsBuilt[BaseOrder.buildingFoundry] == 0 && islandsOwn[i].CanBeBuildingBuild(BaseOrder.buildingFoundry)){
					islandsOwn[i].InitBuildingConstruction(BaseOrder.buildingFoundry);
				}
			}
		}
		if (buildingsCount[BaseOrder.buildingMiner] < islandsOwn.Count && buildingsCanBuild[BaseOrder.buildingMiner]) {
			//need miner and got no one
			for (int i=0; i < islandsOwn.Count; i++) {
				if (islandsOwn[i].buildingsBuilt[BaseOrder.buildingMiner] == 0 && islandsOwn[i].CanBeBuildingBuild(BaseOrder.buildingMiner)){
					islandsOwn[i].InitBuildingConstruction(BaseOrder.buildingMiner);
				}
			}
		}
		if (buildingsCount[BaseOrder.buildingFortress] < islandsOwn.Count && buildingsCanBuild[BaseOrder.buildingFortress]) {
			//need fortress and got no one
			bool wasDone = false;
			for (int i=0; i < islandsOwn.Count; i++) {
				// The first pass prefers islands with a shipyard. The second pass, used only when the
				// first started nothing, allows any island.
				if (islandsOwn[i].buildingsBuilt[BaseOrder.buildingFortress] == 0 && islandsOwn[i].buildingsBuilt[BaseOrder.buildingShipYard] > 0 && islandsOwn[i].CanBeBuildingBuild(BaseOrder.buildingFortress)){
					islandsOwn[i].InitBuildingConstruction(BaseOrder.buildingFortress);
					wasDone = true;
				}
			}
			if (!wasDone) {
				for (int i=0; i < islandsOwn.Count; i++) {
					if (islandsOwn[i].buildingsBuilt[BaseOrder.buildingFortress] == 0 && islandsOwn[i].CanBeBuildingBuild(BaseOrder.buildingFortress)){
						islandsOwn[i].InitBuildingConstruction(BaseOrder.buildingFortress);
					}
				}
			}
		}
	}
		
	public void DoPirateJob(float time){
		// Keeps one pirate ship per owned island, adjusting by at most one ship per call. This
		// branch means islandsOwn has at least one entry, so index 0 exists. The comparison uses
		// shipsOwn from the previous recount.
		if (shipsOwn.Count < islandsOwn.Count) {
			//need to build more
			GameInitAbstract gm = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
			gm.CreatePirateShipAtIsland (id, islandsOwn[0].gameObject);
		} else if (shipsOwn.Count > islandsOwn.Count) {
			//need to destroy
			ShipControl shp = shipsOwn[Random.Range(0, shipsOwn.Count)];
			if (shp != null) {
				shp.SinkingStart(true);
			}
		}
		// Recounts after creating or sinking, so the dispatch loop sees the current ships.
		RecalculateShipsCount ();
		for (int i = 0; i < shipsOwn.Count; i++) {
			if (shipsOwn [i] != null) {
				// Only ships with no destination and no remaining loading wait are sent out.
				if (shipsOwn [i].islandDst == null && shipsOwn [i].loadingWaitingTime <= 0) {
					IslandControl isl = SeaEmpire3Engine.FindRandomIslandsToSendPirateShip (pirateAttackPlayer);
					if (isl != null) {
						shipsOwn [i].SendShipToIsland (isl.gameObject);
					}
					// The target advances after each dispatch, even when no island was found, so
					// idle ships spread across players.
					IncreasePirateAttackPlayerId ();
				}
			}
		}
	}

	/// <summary>
	/// Each try increments the target id and looks up the GameObject named Player_ plus that id.
	/// The id is reset to 0 once it reaches 10. The loop stops at the first found object or after
	/// 10 tries.
	/// </summary>
	public void IncreasePirateAttackPlayerId(){
		int attempts = 0;
		GameObject pl = null;
		while (pl == null && attempts < 10) {
			pirateAttackPlayer++;
			pl = GameObject.Find("Player_" + pirateAttackPlayer);
			if (pirateAttackPlayer >= 10) {
				pirateAttackPlayer = 0;
			}
			attempts++;
		}
	}

	
	// do some actions
	
	public void UpdateSpeeds(){
		for (int i=0; i < islandsOwn.Count; i++){
			islandsOwn[i].RecalculateResourceGrow();
		}
		for (int i=0; i < shipsOwn.Count; i++){
			shipsOwn[i].SetGameSpeedMultiplier();
		}
	}
	
}
