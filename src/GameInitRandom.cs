/*
 * Builds a random map. It creates playersCount players and, if enabled, pirate player 10, then
 * places islands on widening random rings so that no two are closer than ISLAND_DISTANCE_MIN. The
 * islands are recentred on the origin. Starting ships are then scattered among them with a capped
 * number of tries, and each AI ship is sent to an island chosen by stepping four indices at a
 * time. Sea objects are added last, and the win conditions scale with the island count.
 */
using System;
using UnityEngine;
public class GameInitRandom : GameInitAbstract
{
	Vector2[] islandPositions;
	GameObject[] islands;
	int playersCount = 2;
	public int islandsCount = 10;
	int ISLAND_DISTANCE_MIN = 10;
	
	public override void InitMap()
	{
		// Engine settings override the inspector value of islandsCount.
		islandsCount = SeaEmpire3Engine.randomMapIslandsCount;
		playersCount = SeaEmpire3Engine.randomMapPlayersCount;
		
		// Each of the two type tables below has 40 entries and is indexed by island number.
		int[] islandTypes;
		if(SeaEmpire3Engine.randomMapHiddenIslands == 1)
		{
			islandTypes = new int[]
			{
				11,12,13,111,
				11,12,13,112,
				11,12,13,113,
				11,12,13,111,
				11,12,13,112,
				11,12,13,113,
				11,12,13,111,
				11,12,13,112,
				11,12,13,113,
				11,12,13,111
			};
			// With pirates, the island at index 2 gets a type above 500; the placement loop then
			// hands that island to the pirate player.
			if(SeaEmpire3Engine.randomMapPirates == 1)
			{
				islandTypes[2] = 513;
			}
		}
		else
		{		
			islandTypes = new int[]
			{
				1,2,3,101,
				1,2,3,102,
				1,2,3,103,
				1,2,3,101,
				1,2,3,102,
				1,2,3,103,
				1,2,3,101,
				1,2,3,102,
				1,2,3,103,
				1,2,3,101
			};
			if(SeaEmpire3Engine.randomMapPirates == 1)
			{
				islandTypes[2] = 503;
			}
		}
		
		for (int i=0; i<playersCount; i++)
		{
			if(i == 0)
			{
				CreatePlayer("Player_" + i, i, 0, new float[]{500,600,500,0,0});
			}
			else
			{
				CreatePlayer("Player_" + i, i, 1, new float[]{500,600,500,0,0});
			}
		}
		
		PlayerControl pirat = null;
		if(SeaEmpire3Engine.randomMapPirates == 1)
		{
			pirat = CreatePlayer("Player_10", 10, 10, new float[]{0}).GetComponent<PlayerControl>();
		}
		
		float minX = 0;
		float maxX = 0;
		float minZ = 0;
		float maxZ = 0;
		
		islands = new GameObject[islandsCount];
		islandPositions = new Vector2[islandsCount];
		
		// Island 0 goes anywhere in the square of half-width maxDistance, unlike the later
		// islands, which use the rings below.
		islands[0] = CreateIsland(islandTypes[0], UnityEngine.Random.Range(-maxDistance,maxDistance) ,UnityEngine.Random.Range(-maxDistance,maxDistance), UnityEngine.Random.Range(0,360));
		islandPositions[0] = new Vector2(islands[0].transform.position.x, islands[0].transform.position.z);
		
		Vector2 newPos = new Vector2();
		for(int i = 1; i < islandsCount; i++)
		{
			bool canCreate = false;
			// This loop has no retry cap; it repeats until the point is at least
			// ISLAND_DISTANCE_MIN from every earlier island.
			while(!canCreate)
			{
				canCreate = true;
				// The ring radius grows with the index through integer maths: i=3 gives 30/6=5,
				// plus an int from 0 to 9, so d lies between 5 and 14.
				float d = i * ISLAND_DISTANCE_MIN / 6 + UnityEngine.Random.Range(0, ISLAND_DISTANCE_MIN);
				float a = UnityEngine.Random.Range(0, 360);
				newPos = new Vector2(d * Mathf.Cos(a), d * Mathf.Sin(a));
				for(int j = 0; j < i; j++)
				{
					if(Vector2.Distance(newPos, islandPositions[j]) < ISLAND_DISTANCE_MIN)
					{
						canCreate = false;
					}
				}
			}
			islandPositions[i] = newPos;
			float x = newPos.x;
			float z = newPos.y;
	
			
			islands[i] = CreateIsland(islandTypes[i], x ,z, UnityEngine.Random.Range(0,360));
			
			if(islandTypes[i] > 500)
			{
				islands[i].GetComponent<IslandControl>().SetOwner(pirat);
			}
				
			// The bounds cover islands 1 onward and start at 0, so the origin is always inside
			// them.
			if(x > maxX) maxX = x;
			if(x < minX) minX = x;
			if(z > maxZ) maxZ = z;
			if(z < minZ) minZ = z;
		}
		
		// Shifting by the centre of the box recentres the layout; for example, x from -8 to 20
		// gives offsetX 6, so the range becomes -14 to 14.
		float offsetX = (maxX + minX) / 2;
		float offsetZ = (maxZ + minZ) / 2;
		
		for(int i=0; i<islandsCount; i++)
		{
			Vector3 v = islands[i].transform.position;
			v.Set(islands[i].transform.position.x - offsetX, 0 , islands[i].transform.position.z - offsetZ );
			islands[i].transform.position = v;
		}
		
		// The bounds are recomputed from the shifted positions, this time over every island, and
		// are used for ship placement.
		maxZ = 0;
		minZ = 0;
		minX = 0;
		maxX = 0;
		
		int seaObjectsCount = islandsCount / 5;
		// coords holds the islands first, then one slot per ship, then the sea objects, so each
		// placement is checked against every entry before it.
		Vector2[] coords = new Vector2[islandsCount + playersCount + seaObjectsCount];
			
		for(int i=0; i<islandsCount; i++)
		{
			newPos = new Vector2();
			newPos.x = islands[i].transform.position.x;
			newPos.y = islands[i].transform.position.z;
			coords[i] = newPos;
			if(newPos.x > maxX) maxX = newPos.x;
			if(newPos.x < minX) minX = newPos.x;		
			if(newPos.y > maxZ) maxZ = newPos.y;
			if(newPos.y < minZ) minZ = newPos.y;
		}
		
		int k = 0;
		int kStart = 0;
		// INIT SHIPS
		for (int i=0; i<playersCount; i++)
		{
			newPos = new Vector2();
			bool canCreate = false;
			int tries = 0;
			// There are at most 10 tries; if none clears, the last random point is used even when
			// it lies close to an island.
			while(!canCreate && tries < 10)
			{
				canCreate = true;

				newPos.x = UnityEngine.Random.Range(minX,maxX);
				newPos.y = UnityEngine.Random.Range(minZ,maxZ);

				for(int h=0; h<(islandsCount + i); h++)
				{
					if(Vector2.Distance(newPos, coords[h]) < ISLAND_DISTANCE_MIN)
					{
						canCreate = false;
					}
				}
				tries++;
			}
			coords[islandsCount + i] = newPos;
			GameObject sh = CreateShipAtPosition(1, i, newPos.x, newPos.y, 0);
			
			if(i == 0)
			{
				// Player 0's ship becomes the selected object, and the camera is moved to it.
				SeaEmpire3Engine.selectedObject = sh;
				SeaEmpire3Engine.ShowCurrentObjectToCamera();
			}
			else
			{
				ShipControl shC = sh.GetComponent<ShipControl>();
				// AI ships target islands 0, 4, 8 and so on; past the end, the start moves up by
				// one. For example, 10 islands and 4 AI players give 0, 4, 8, 1.
				shC.SendShipToIsland(islands[k]);
				shC.loadingTime = 0;
				// The AI player is given this ship as the one to found its village, after its
				// loadingTime was set to zero.
				GameObject.Find("Player_" + i).GetComponent<PlayerControl>().shipToBuildVillage = shC;
				k+=4;
				if(k >= islandsCount)
				{
					kStart++;
					k = kStart;
				}
			}
		}
		
		for (int i=0; i<seaObjectsCount; i++)
		{
			newPos = new Vector2();
			bool canCreate=false;
			int tries = 0;
			while(!canCreate && tries < 10)
			{
				canCreate=true;
				// Sea objects use the full maxDistance square rather than the island bounds, and
				// also get at most 10 tries.
				newPos.x = UnityEngine.Random.Range(-maxDistance,maxDistance);
				newPos.y = UnityEngine.Random.Range(-maxDistance,maxDistance);
				for(int h=0; h<(islandsCount + playersCount + i); h++)
				{
					
					if(Vector2.Distance(newPos, coords[h]) < ISLAND_DISTANCE_MIN)
					{
						canCreate = false;
					}
				}
				tries++;
			}
			
			coords[islandsCount + playersCount + i] = newPos;
			GameObject go = CreateGameObject(1, newPos.x, newPos.y, UnityEngine.Random.Range(0, 359));
			GameObjectControl goCtrl = go.GetComponent<GameObjectControl>();
			goCtrl.actionType = 1;
		}
		
		SeaEmpire3Engine.SetCurrentPlayer(GameObject.Find("Player_0"));
	}
	
	public override void InitWinningConditions (int mapId=-1)
	{
		// Base conditions are set first, then villages on more than half of the islands and
		// fortresses on more than a quarter; for example, 10 islands need 6 villages and 3
		// fortresses.
		base.InitWinningConditions(-1);
		SeaEmpire3Engine.winConditions.AddBuildingVillageCondition((islandsCount / 2) + 1, false);
		SeaEmpire3Engine.winConditions.AddBuildingFortressCondition((islandsCount / 4) + 1, false);
	}
}
