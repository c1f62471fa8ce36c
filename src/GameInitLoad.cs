/*
 * Rebuilds a saved game from a flat XML-like text save, read from the SD card on Android and from
 * PlayerPrefs on other platforms. InitMap first scans every line into local arrays indexed by each
 * entity's save-file index. It then creates players, islands, sea objects and ships in that order,
 * so that later objects can be linked to earlier ones by id. InitWinningConditions reads the map
 * id and island count that InitMap stored, so it must run after InitMap.
 */
using System;
using UnityEngine;

public class GameInitLoad : GameInitAbstract {
	/// <summary>
	/// Set by InitMap from the "islandsCount" line and passed on to GameInitRandom in
	/// InitWinningConditions, so it holds 0 until a save has been loaded.
	/// </summary>
	private int islandsCount;
	public GameInitLoad() {}
	public  override void InitMap (){
            string dataAsString;

            // Android saves live in a file handled by SeaEmpire3Engine, and other platforms keep
            // the same text under the PlayerPrefs key "saveGame". A missing key gives an empty
            // string, which yields no parsed values and an empty map.
            if (Application.platform == RuntimePlatform.Android)
            {
                dataAsString = SeaEmpire3Engine.LoadXMLcontentFromSdCard("saveGame");
            }
            else
            {
                dataAsString = PlayerPrefs.GetString("saveGame", string.Empty);
            }

            // Only "\r\n" separates records, so a save written with bare "\n" endings comes
            // through as one line and only its first record is read.
            string[] lines = dataAsString.Split(new string[] { "\r\n" }, StringSplitOptions.None);
		
        int playersCount = 0;
		String[] playersName = new String[0];
		//1.) ID, 2.) aiType, 3.) shipFollowId, 4.) ID in game, unique
		int[,] playerProps = new int[0,0];
		float[,] playerResource = new float[0,0];
		// Island rows are wider than the field lists above show. islandsProps holds one building
		// flag per building type from column 7 on. islandsFloat holds shipProgressTotal at column
		// 7, current resources from column 8 on, and resource growth after those.
		islandsCount = 0;
		String[] islandNames = new String[0];
		//1.) id, 2.) islandType, 3.) ownerID, 4.) buildingIDInProgress, 5.) shipIDInProgress, 6.) id in game, unique, 7.) visibleName, 
		int[,] islandsProps = new int[0,0];
		//1.) x, 2.) y, 3.) rot, 4.) capacity, 5.) buildingProgress, 6.)buildingProgressTotal, 7.)shipProgress
		float[,] islandsFloat = new float[0,0];
        // Ship int columns are 0 type, 1 ownerId, 2 globalId, then the global ids of the resource
        // island (3), destination (4) and home island (5); -1 in columns 3 to 5 means no link.
        int shipsCount = 0;
		//SHIPS
		int[,] shipProps = new int[0,0];
		//1.) x, 2.) y, 3.) rot, 4.) resources
		float[,] shipsFloat = new float[0,0];
		int seaObjectsCount = 0;
		//OTHER SEAOBJECTS
		//int: 1.) type,
		String[] seaObjectsName = new String[0];
		String[] seaObjectsText = new String[0];
		// Columns are 0 type, 1 globalId, 2 actionType, then one resource count per resource from
		// column 3; the matching float row is x, y, rot.
		int[,] seaObjectsInt = new int[0,0];
		float[,] seaObjectsFloat = new float[0,0];
		int localPlayerId = 0;
		
		// These hold the value decoded from the current line. dataType is reset on each record,
		// but the value variables keep whatever an earlier line of the same kind set.
		int dataType = -1;
		string valueString = string.Empty;
		int valueInteger = 0;
		float valueFloat = 0.0f;
		int[] valueIntArray = new int[0];
		float[] valueFloatArray = new float[0];
		for(int i = 0; i < lines.Length; i++){
			// Splitting on quotes turns <integer name="playersCount" value="3"/> into "<integer
			// name=", "playersCount", " value=", "3", "/>", so parts[1] is always the key and
			// parts[3] the scalar value.
			string[] parts = lines[i].Split(new string[]{"\""}, StringSplitOptions.None);
			if(parts.Length > 2){
				dataType = -1;
				//DECODE XML-FIELDVALUE, CONVERT FROM STRING
				if(parts[2] == " value="){
					// The element tag starts after the '<' at index 1, so comparing a substring
					// from index 1 with the tag name selects the type of the value.
					if(parts[0].Substring(1,6) == "string"){
						dataType = 0;
						valueString = parts[3];
					}	
					if(parts[0].Substring(1,7) == "integer"){
						dataType = 1;
						valueInteger = Int32.Parse(parts[3]);
					}	
					if(parts[0].Substring(1,5) == "float"){
						dataType = 2;
						valueFloat = float.Parse(parts[3]);
					}	
				}	
				// Array records carry a size attribute before the value, as in <iArray name="k"
				// size="3" value="1;0;2"/>, so the ';'-separated items sit in parts[5].
				if(parts.Length > 4){
					if(parts[2] == " size="){
						int size =  Int32.Parse(parts[3]);
						if(parts[0].Substring(1,6) == "iArray"){
							dataType = 10;
							valueIntArray = new int[size];
							string[] arrayItems = parts[5].Split(new string[]{";"}, StringSplitOptions.None);
							for(int j = 0; j < size; j++){
								valueIntArray[j] = int.Parse(arrayItems[j]);
							}
						}
						if(parts[0].Substring(1,6) == "fArray"){
							dataType = 11;
							valueFloatArray = new float[size];
							string[] arrayItems = parts[5].Split(new string[]{";"}, StringSplitOptions.None);
							for(int j = 0; j < size; j++){
								valueFloatArray[j] = float.Parse(arrayItems[j]);
							}
						}
					}
					
				}
				// Count records size every table below, so each count line must come before the
				// entity lines it covers. Otherwise the tables still have length 0 and indexing
				// them throws.
				if(parts[1] == "playersCount"){
					playersCount = valueInteger;
					playersName = new String[valueInteger];
					playerProps = new int[valueInteger,4];
					playerResource = new float[valueInteger,SeaEmpire3Engine.resourcesCount];
				}else if(parts[1] == "islandsCount"){
					islandsCount = valueInteger;
					islandNames = new String[valueInteger];
					islandsProps = new int[valueInteger,7 + SeaEmpire3Engine.buildingsCount];
					islandsFloat = new float[valueInteger,8 + 2 * SeaEmpire3Engine.resourcesCount];
				}else if(parts[1] == "shipsCount"){
					shipsCount = valueInteger;
					shipProps = new int[valueInteger,6];
					shipsFloat = new float[valueInteger,3 + SeaEmpire3Engine.resourcesCount];
				}else if(parts[1] == "seaObjectsCount"){
					seaObjectsCount = valueInteger;
					seaObjectsName = new String[valueInteger];
					seaObjectsText = new string[valueInteger];
					seaObjectsInt = new int[valueInteger,3 + SeaEmpire3Engine.resourcesCount];
					seaObjectsFloat = new float[valueInteger,3];
				}else if(parts[1] == "mapId"){
					SeaEmpire3Engine.currentGameId = valueInteger;
					// Ids below 99 count as campaign maps, and InitWinningConditions uses the same
					// split.
					if(valueInteger < 99){
						SeaEmpire3Engine.campaignMapPlayedLastTime = valueInteger;
					}
				}else if(parts[1] == "playerId"){
					localPlayerId = valueInteger;
				}else if(parts[1] == "time"){
					SeaEmpire3Engine.globalGameTime = valueFloat;
				//PLAYER
				}else if(parts[1].Length >= 7 && parts[1].Substring(0,7) == "player_"){
					// A key such as "player_2_ai" splits into "player", "2" and "ai", giving row 2
					// and field "ai".
					string[] keyParts =  parts[1].Split(new string[]{"_"}, StringSplitOptions.None);
					int id = Int32.Parse(keyParts[1]);
					switch(dataType){
						case 0:
							playersName[id] = valueString;
						break;
						case 1:
							if(keyParts[2] == "id"){
								playerProps[id,0] = valueInteger;
							}
							if(keyParts[2] == "ai"){
								playerProps[id,1] = valueInteger;
							}
							if(keyParts[2] == "shipFollowId"){
								playerProps[id,2] = valueInteger;
							}
							if(keyParts[2] == "globalId"){
								playerProps[id,3] = valueInteger;
							}
						break;
						case 11:
							if(keyParts[2] == "resources"){
								// The copy length comes from the array as saved, not from
								// resourcesCount, so a longer saved array would run past the row.
								for(int j = 0; j < valueFloatArray.Length; j++){
									playerResource[id,j] = valueFloatArray[j];
								}
							}
						break;
					}
				//ISLAND
				}else if(parts[1].Length >= 7 && parts[1].Substring(0,7) == "island_"){
					string[] keyParts =  parts[1].Split(new string[]{"_"}, StringSplitOptions.None);
					int id = Int32.Parse(keyParts[1]);
					switch(dataType){
						case 0:
							islandNames[id] = valueString;
						break;
						case 1:
							if(keyParts[2] == "id"){
								islandsProps[id,0] = valueInteger;
							}
							if(keyParts[2] == "type"){
								islandsProps[id,1] = valueInteger;
							}
							if(keyParts[2] == "ownerId"){
								islandsProps[id,2] = valueInteger;
							}
							if(keyParts[2] == "buildingIdInProgress"){
								islandsProps[id,3] = valueInteger;
							}
							if(keyParts[2] == "shipIdInProgress"){
								islandsProps[id,4] = valueInteger;
							}
							if(keyParts[2] == "globalId"){
								islandsProps[id,5] = valueInteger;
							}
							if(keyParts[2] == "nameVisible"){
								islandsProps[id,6] = valueInteger;
							}
						break;
						case 2:
							if(keyParts[2] == "x"){
								islandsFloat[id,0] = valueFloat;
							}
							if(keyParts[2] == "y"){
								islandsFloat[id,1] = valueFloat;
							}
							if(keyParts[2] == "rot"){
								islandsFloat[id,2] = valueFloat;
							}
							if(keyParts[2] == "capacity"){
								islandsFloat[id,3] = valueFloat;
							}
							if(keyParts[2] == "buildingProgress"){
								islandsFloat[id,4] = valueFloat;
							}
							if(keyParts[2] == "buildingProgressTotal"){
								islandsFloat[id,5] = valueFloat;
							}
							if(keyParts[2] == "shipProgress"){
								islandsFloat[id,6] = valueFloat;
							}
							if(keyParts[2] == "shipProgressTotal"){
								islandsFloat[id,7] = valueFloat;
							}
						break;
						case 10:
							if(keyParts[2] == "buildings"){
								for(int j = 0; j < valueIntArray.Length; j++){
									// Building j's flag goes to column 7 + j, after the seven
									// fixed island fields.
									islandsProps[id,7 + j] = valueIntArray[j];
								}
							}
						break;
						case 11:
							if(keyParts[2] == "resources"){
								for(int j = 0; j < valueFloatArray.Length; j++){
									islandsFloat[id,8 + j] = valueFloatArray[j];
								}
							}
							if(keyParts[2] == "grow"){
								for(int j = 0; j < valueFloatArray.Length; j++){
									// Growth values follow the current resources. With 4
									// resources, the growth of resource 1 lands in column 8 + 4 +
									// 1 = 13.
									islandsFloat[id,8 + SeaEmpire3Engine.resourcesCount + j] = valueFloatArray[j];
								}
							}
						break;
					}
				//SHIP
				}else if(parts[1].Length >= 5 && parts[1].Substring(0,5) == "ship_"){
					string[] keyParts =  parts[1].Split(new string[]{"_"}, StringSplitOptions.None);
					int id = Int32.Parse(keyParts[1]);
					switch(dataType){
						case 1:					
							if(keyParts[2] == "type"){
								shipProps[id,0] = valueInteger;
							}	
							if(keyParts[2] == "ownerId"){
								shipProps[id,1] = valueInteger;
							}	
							if(keyParts[2] == "globalId"){
								shipProps[id,2] = valueInteger;
							}	
							if(keyParts[2] == "islResGlobalId"){
								shipProps[id,3] = valueInteger;
							}	
							if(keyParts[2] == "islDstGlobalId"){
								shipProps[id,4] = valueInteger;
							}	
							if(keyParts[2] == "islHomeGlobalId"){
								shipProps[id,5] = valueInteger;
							}	
							break;
						case 2:
							if(keyParts[2] == "x"){
								shipsFloat[id,0] = valueFloat;
							}
							if(keyParts[2] == "y"){
								shipsFloat[id,1] = valueFloat;
							}
							if(keyParts[2] == "rot"){
								shipsFloat[id,2] = valueFloat;
							}
						break;
						case 11:
							if(keyParts[2] == "resources"){
								for(int j = 0; j < valueFloatArray.Length; j++){
									shipsFloat[id,3+j] = valueFloatArray[j];
								}
							}
						break;
					}
				//OTHER SEAOBJECTS
				}else if(parts[1].Length >= 10 && parts[1].Substring(0,10) == "seaObject_"){
					string[] keyParts =  parts[1].Split(new string[]{"_"}, StringSplitOptions.None);
					int id = Int32.Parse(keyParts[1]);
					switch(dataType){
						
						case 0:					
							if(keyParts[2] == "headline"){
								seaObjectsName[id] = valueString;
							}	
							if(keyParts[2] == "info"){
								seaObjectsText[id] = valueString;
							}	
						break;					
						case 1:					
							if(keyParts[2] == "type"){
								seaObjectsInt[id,0] = valueInteger;
							}	
							if(keyParts[2] == "globalId"){
								seaObjectsInt[id,1] = valueInteger;
							}	
							if(keyParts[2] == "actionType"){
								seaObjectsInt[id,2] = valueInteger;
							}	
							break;
						case 2:
							if(keyParts[2] == "x"){
								seaObjectsFloat[id,0] = valueFloat;
							}
							if(keyParts[2] == "y"){
								seaObjectsFloat[id,1] = valueFloat;
							}
							if(keyParts[2] == "rot"){
								seaObjectsFloat[id,2] = valueFloat;
							}
						break;
						case 10:
							if(keyParts[2] == "resources"){
								for(int j = 0; j < valueIntArray.Length; j++){
									seaObjectsInt[id,3+j] = valueIntArray[j];
								}
							}
						break;
					}
				}
			}
		}		
		// Creation order matters. Players come first so islands can take owners, and islands and
		// sea objects come before ships so ship links can be resolved by global id.
		GameObject currentPlayerObject = null;
		PlayerControl[] playersControl = new PlayerControl[playersCount];
		for(int i = 0; i < playersCount; i++){
			float[] resources = new float[SeaEmpire3Engine.resourcesCount];
			for(int j = 0; j < SeaEmpire3Engine.resourcesCount; j++){
				resources[j] = playerResource[i,j];
			}
			GameObject tmpPlayer = CreatePlayer(playersName[i], playerProps[i,0], playerProps[i,1], resources);
			playersControl[i] = tmpPlayer.GetComponent<PlayerControl>();
			// Only the player whose saved id equals the saved playerId becomes current. If none
			// matches, null is passed to SetCurrentPlayer.
			if(playerProps[i,0] == localPlayerId){
				currentPlayerObject = tmpPlayer;
			}
		}
		IslandControl[] islandsControl = new IslandControl[islandNames.Length];
		for(int i = 0; i < islandNames.Length; i++){
			IslandControl tmpIslandControl = CreateIsland(islandsProps[i,1], islandsFloat[i,0], islandsFloat[i,1], islandsFloat[i,2]).GetComponent<IslandControl>();
			// An owner id of -1 leaves the island neutral. Otherwise every created player is
			// compared, and each matching one is set as owner.
			if(islandsProps[i,2] != -1){
				for(int j = 0; j < playersControl.Length; j++){
					if(playersControl[j].id == islandsProps[i,2]){
						tmpIslandControl.SetOwner(playersControl[j]);
					}
				}
			}
			// Any flag above zero rebuilds that building type through BuildBuilding. Resources and
			// progress are assigned after the buildings, so the saved numbers are the ones left in
			// place.
			for(int j = 0; j < SeaEmpire3Engine.buildingsCount;j++){
				if(islandsProps[i,7+j] > 0){
					tmpIslandControl.BuildBuilding(j);
				}
			}
			for(int j = 0; j < SeaEmpire3Engine.resourcesCount; j++){
				tmpIslandControl.resources[j] = islandsFloat[i,8+j];
				tmpIslandControl.resourcesGrowBase[j] = islandsFloat[i,8+SeaEmpire3Engine.resourcesCount+j];
			}
			// A visibleName flag of 1 shows the saved name; other values leave the island's own
			// name untouched.
			if(islandsProps[i,6] == 1){
				tmpIslandControl.SetVisibleName(islandNames[i]);
				Debug.Log(islandNames[i]);
			}
			tmpIslandControl.globalGameId = islandsProps[i,5];
			tmpIslandControl.buildingInProgress = islandsProps[i,3];
			tmpIslandControl.buildingProgress = islandsFloat[i,4];
			tmpIslandControl.buildingProgressTotal = islandsFloat[i,5];
			tmpIslandControl.shipInProgress = islandsProps[i,4];
			tmpIslandControl.shipProgress = islandsFloat[i,6];
			tmpIslandControl.shipProgressTotal = islandsFloat[i,7];
			
			islandsControl[i] = tmpIslandControl;
		}
		GameObjectControl[] gameObjectsControl = new GameObjectControl[seaObjectsCount];
		for(int i = 0; i < seaObjectsCount; i++){
			GameObjectControl tmpGameObjectControl = CreateGameObject(seaObjectsInt[i,0], seaObjectsFloat[i,0], seaObjectsFloat[i,1], 
					seaObjectsFloat[i,2] ).GetComponent<GameObjectControl>();
			tmpGameObjectControl.globalGameId = seaObjectsInt[i,1];
			tmpGameObjectControl.actionType = seaObjectsInt[i,2];
			tmpGameObjectControl.textHeadline = seaObjectsName[i];	
			tmpGameObjectControl.textInfo = seaObjectsText[i];						
			tmpGameObjectControl.resCounts = new int[SeaEmpire3Engine.resourcesCount];
			for(int j = 0; j < SeaEmpire3Engine.resourcesCount; j++){
				tmpGameObjectControl.resCounts[j] = seaObjectsInt[i,3+j];
			}	
			gameObjectsControl[i] = tmpGameObjectControl;
			
		}		
		
		// Links are resolved by matching a saved global id against the globalGameId assigned to
		// each island and sea object above. An id that matches nothing leaves the link unset.
		for(int i = 0; i < shipsCount; i++){
			ShipControl tmpShipControl = CreateShipAtPosition(shipProps[i,0], shipProps[i,1], shipsFloat[i,0], shipsFloat[i,1], 
					shipsFloat[i,2] ).GetComponent<ShipControl>();
			for(int j = 0; j < SeaEmpire3Engine.resourcesCount; j++){
				tmpShipControl.resourcesLoaded[j] = shipsFloat[i,3+j];
			}	
			if(shipProps[i,3] != -1){
				for(int j = 0; j < islandsCount; j++){
					if(islandsControl[j].globalGameId == shipProps[i,3]){
						tmpShipControl.islandResource = islandsControl[j].gameObject;
					}
				}
			}
			// Islands are searched before sea objects, so if the same global id appears in both,
			// the sea object is the destination left in place. A found destination also puts the
			// ship at sea, moving and not landed.
			if(shipProps[i,4] != -1){
				for(int j = 0; j < islandsCount; j++){
					if(islandsControl[j].globalGameId == shipProps[i,4]){
						tmpShipControl.islandDst = islandsControl[j].gameObject;
						tmpShipControl.moving = true;
						tmpShipControl.landed = false;
					}
				}
				for(int j = 0; j < seaObjectsCount; j++){
					if(gameObjectsControl[j].globalGameId == shipProps[i,4]){
						tmpShipControl.islandDst = gameObjectsControl[j].gameObject;
						tmpShipControl.moving = true;
						tmpShipControl.landed = false;
					}
				}
			}
			if(shipProps[i,5] != -1){
				for(int j = 0; j < islandsCount; j++){
					if(islandsControl[j].globalGameId == shipProps[i,5]){
						tmpShipControl.islandHome = islandsControl[j].gameObject;
					}
				}
			}
				
				
		}
		// The current player is handed to the engine only after every object exists.
		SeaEmpire3Engine.SetCurrentPlayer(currentPlayerObject);
    }
    /// <summary>
    /// The mapId argument is not used. The decision rests on the currentGameId that InitMap read
    /// from the save, and the base method runs with its default argument.
    /// </summary>
    public override void InitWinningConditions(int mapId = -1) {
        base.InitWinningConditions();
		// Campaign maps (ids below 99) rebuild their conditions through GameInitMapsCampaign on
		// the "GameEngine" object. Id 100 goes to GameInitRandom, and any other id gets only the
		// base conditions.
		if(SeaEmpire3Engine.currentGameId < 99){
	        GameObject.Find("GameEngine").GetComponent<GameInitMapsCampaign>().InitWinningConditions(SeaEmpire3Engine.currentGameId);
		}else if(SeaEmpire3Engine.currentGameId == 100){
	        GameInitRandom tmpGameInitRandom = GameObject.Find("GameEngine").GetComponent<GameInitRandom>();
	        // GameInitRandom receives the loaded island count before building its conditions.
	        tmpGameInitRandom.islandsCount = islandsCount;
	        tmpGameInitRandom.InitWinningConditions(SeaEmpire3Engine.currentGameId);
	        
		}
    }
}
