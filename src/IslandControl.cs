/*
 * Runs one island on the game map: its type, resource stock and growth, buildings, ship
 * construction, ownership and the child objects that show all of these. InitIsland sets the
 * type-driven state and then calls RecalculateResourceGrow and InitIslandGraphic. After that,
 * UpdateIsland is called with elapsed time: it advances building and ship timers, adds growth to
 * the stock, and hands the stock to the owner when there is one. SetOwner, BuyIsland,
 * BuildBuilding and DestroyBuilding change the owner, the built flags or the value, and then
 * recalculate growth or the player's statistics. Clicks go through OnMouseUp to IslandClicked,
 * which queues a menu.
 */
using UnityEngine;

public class IslandControl : MonoBehaviour
{
	public int globalGameId = 0;
	
	public string islandName = string.Empty;
	/// <summary>
	/// The type code combines several parts. The ones digit picks the resource (1 forest, 2 stone,
	/// 3 iron). Adding 10 marks the island hidden, adding 100 picks the richer variant or gold, and
	/// adding 500 marks a pirate settlement. UnhideIsland subtracts 10, and SetOwner subtracts 500.
	/// </summary>
	public int islandType = -1;
	public bool islandNameVisible = false;

	//Owner
	public int ownerId = -1;
	public Texture2D shieldTexture;
	public Texture2D[] ownerShieldTextures;
	public Texture2D shieldTexturePirates;
	public PlayerControl owner = null;
		
	//Resources
	public float[] resources = null;
	public float[] resourcesGrowBase = null;
	/// <summary>
	/// Effective income per time unit, rebuilt by RecalculateResourceGrow from the base rate, the
	/// speed multiplier and the buildings.
	/// </summary>
	public float[] resourcesGrow = null;
	public float resourceCapacityMax;
	
	//Island value. Is increased by sold resources and selling price of build buildings. Used for island buing
	public float islandTotalValue;
	public bool hiddenResources = false;
					
	//Buildings
	public int[] buildingsBuilt;
	public bool[] buildingsEnabled;
	
	//Buildings construction
	public int buildingInProgress = -1;
	public float buildingProgress = 0f;
	public float buildingProgressTotal = 0f;
	
	//Ship construction
	public int shipInProgress = -1;
	public float shipProgress = 0f;
	public float shipProgressTotal = 0f;
		
	//island initializations			
	public void InitIsland(int type)
	{
		//init resurce and building storages
		resources = new float[SeaEmpire3Engine.resourcesCount];
		resourcesGrowBase = new float[SeaEmpire3Engine.resourcesCount];
		resourcesGrow = new float[SeaEmpire3Engine.resourcesCount];
		buildingsBuilt = new int[SeaEmpire3Engine.buildingsCount];
		buildingsEnabled = new bool[SeaEmpire3Engine.buildingsCount];
		
		//init some vars
		for (int i = 0; i < SeaEmpire3Engine.resourcesCount; i++)
		{
			resourcesGrowBase[i] = 0;
			resourcesGrow[i] = 0;
		}
		
		for (int i = 0; i < SeaEmpire3Engine.buildingsCount; i++)
		{
			buildingsBuilt[i] = 0;
		}
				
		buildingInProgress = -1;
		buildingProgress = 0;

		islandType = type;
		
		// Replaces the array allocated above with a fixed length of 7 that is all false. Only the
		// plain forest, stone and iron cases reassign it, so gold, richer and default islands end
		// up with no buildings enabled.
		buildingsEnabled = new bool[7];
		hiddenResources = false;
		
		
		switch (type)
		{
		//Forest island
		case 1:
		case 11:
		case 501:
		case 511:
			// Random.Range with int arguments excludes the upper bound, so this adds 0 to 7
			// quarters. Base growth is 3.0 to 4.75 in steps of 0.25; for example, a roll of 5
			// gives 3 + 1.25 = 4.25.
			resourcesGrowBase[BaseOrder.resForests] = 3 + (float)Random.Range(0, 8) / 4.0f;
			resourceCapacityMax = 250;
			buildingsEnabled = new bool[] { true, true, true, true, true, true, true };
			if ((type == 11)||(type == 511))
			{
				hiddenResources = true;
			}
			break;
		//Stone island
		case 2:
		case 12:
		case 502:
		case 512:
			resourcesGrowBase[BaseOrder.resStone] = 3 + (float)Random.Range(0, 8) / 4.0f;
			resourceCapacityMax = 200;
			buildingsEnabled = new bool[] { true, true, true, true, true, true, true };
			if ((type == 12)||(type == 512))
			{
				hiddenResources = true;
			}
			break;
		//Iron island
		case 3:
		case 13:
		case 503:
		case 513:
			resourcesGrowBase[BaseOrder.resIron] = 3 + (float)Random.Range(0, 8) / 4.0f;
			resourceCapacityMax = 150;
			buildingsEnabled = new bool[] { true, true, true, true, true, true, true };
			if ((type == 13)||(type == 513))
			{
				hiddenResources = true;
			}		
			break;
		//Gold island
		case 100:
		case 110:
			// The roll gives 10.0 to 11.75. Capacity is 1000, and buildingsEnabled stays all
			// false.
			resourcesGrowBase[BaseOrder.resGold] = 10 + (float)Random.Range(0, 8) / 4.0f;
			resourceCapacityMax = 1000;	
			if ((type == 110))
			{
				hiddenResources = true;
			}		
			break;
		//Forest sutra island
		case 101:
		case 111:
			// With the range 0 to 15, growth is 5.0 to 8.75; the iron variant below, with 0 to 11,
			// gives 4.0 to 6.75.
			resourcesGrowBase[BaseOrder.resForests] = 5 + (float)Random.Range(0, 16) / 4.0f;
			resourceCapacityMax = 500;
			if ((type == 111))
			{
				hiddenResources = true;
			}
			break;
		//Stone sutra island
		case 102:
		case 112:
			resourcesGrowBase[BaseOrder.resStone] = 5 + (float)Random.Range(0, 16) / 4.0f;
			resourceCapacityMax = 500;
			if ((type == 112))
			{
				hiddenResources = true;
			}
			break;
		//Iron sutra island
		case 103:
		case 113:
			resourcesGrowBase[BaseOrder.resIron] = 4 + (float)Random.Range(0, 12) / 4.0f;
			resourceCapacityMax = 300;
			if ((type == 113))
			{
				hiddenResources = true;
			}
			break;
		// Any type without a case, including 0 and 10, gets no base growth, a capacity of 100, and
		// no enabled buildings.
		default:
			resourceCapacityMax = 100;
			break;
		}
		
		// Sets the starting purchase price. BuyIsland doubles it on every sale, and sold resources
		// and finished buildings raise it.
		islandTotalValue = 1000; //!!!VERY magik number!!!
		
		RecalculateResourceGrow();	
		InitIslandGraphic();			
	}

	//Prepare island object before using
    public void InitIslandGraphic()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform subTransform = transform.GetChild(i);
            for (int j = 0; j < subTransform.childCount; j++)
            {
                subTransform.GetChild(j).gameObject.SetActive(false);
            }
            transform.GetChild(i).gameObject.SetActive(false);
            if (subTransform.name == "Owner_flag")
            {
                subTransform.FindChild("Flag").transform.rotation = Quaternion.identity;
                subTransform.FindChild("Flag").transform.Rotate(Vector3.up, -90f);
            }
            if (subTransform.name == "Building_status")
            {
                subTransform.FindChild("Hammer").transform.rotation = Quaternion.identity;
                // Places the hammer in world space, 0.7 units to the island's -x side at a fixed
                // height, so it follows wherever the island sits.
                subTransform.FindChild("Hammer").transform.position = new Vector3(transform.position.x - 0.7f, 2.3f, transform.position.z);
            }
            if (subTransform.name == "Shipyard_status")
            {
                subTransform.transform.rotation = Quaternion.identity;
            }
        }

        switch (islandType)
        {
            case 0:
            case 100:
                ShowHideCompleteSubobject("island", true);
                ShowHideCompleteSubobject("priboj", true);
                ShowHideCompleteSubobject("Mine_gold", true);
                break;
            case 1:
            case 101:
            case 501:
                ShowHideCompleteSubobject("island", true);
                ShowHideCompleteSubobject("priboj", true);
                ShowHideCompleteSubobject("Mine_forest", true);
                break;
            case 2:
            case 102:
            case 502:
                ShowHideCompleteSubobject("island", true);
                ShowHideCompleteSubobject("priboj", true);
                ShowHideCompleteSubobject("Mine_stone", true);
                break;
            case 3:
            case 103:
            case 503:
                ShowHideCompleteSubobject("island", true);
                ShowHideCompleteSubobject("priboj", true);
                ShowHideCompleteSubobject("Mine_iron", true);
                break;
            // All hidden types share the undiscovered look. Types 10 and 110 have no resource
            // case, yet after unhiding they become 0 and 100, which do.
            case 10:
            case 11:
            case 12:
            case 13:
            case 110:
            case 111:
            case 112:
            case 113:
            case 511:
            case 512:
            case 513:
                ShowHideCompleteSubobject("QuestionMark", true);
                ShowHideCompleteSubobject("priboj_undiscovered", true);
                ShowHideCompleteSubobject("island_undiscovered", true);
                break;
        }

        // Only the unhidden pirate range 500 to 509 gets the settlement model. Hidden pirate types
        // 511 to 513 wait until UnhideIsland brings them into this range.
        if ((islandType >= 500) && (islandType < 510))
        {
            ShowHideCompleteSubobject("pirate_settlement", true);
        }

        if (!hiddenResources)
        {
            var child = transform.FindChild("Name3D");
            var textMesh = child.GetComponent<TextMesh>();
            // Keeps the 3D label hidden while it still holds the placeholder text, which is the
            // case until SetVisibleName has been called.
            if (textMesh.text != "Island Name")
            {
                child.gameObject.SetActive(true);
            }
        }
    }

	/// <summary>
	/// Also renames the GameObject. The label is laid flat by a 90 degree x rotation and set 3.5
	/// units toward -z from the island centre. The label stays inactive while the island is hidden,
	/// and InitIslandGraphic shows it again once the island is uncovered.
	/// </summary>
	public void SetVisibleName(string n)
	{
		name = n;
		islandName = n;
		islandNameVisible = true;

		Transform child = transform.FindChild("Name3D");
        TextMesh t = child.GetComponent<TextMesh>();
        t.text = n;
        t.transform.position = new Vector3(transform.position.x, 0.05f, transform.position.z - 3.5f);
        t.transform.rotation = Quaternion.Euler(90, 0, 0);

        if (!hiddenResources)
        {
            child.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hidden and unhidden types share a string. Forest, stone and iron map to indices 1, 2 and 3
    /// in both sizes, and gold maps to 4. Types with no case, such as 0 or 10, leave islandName
    /// unchanged.
    /// </summary>
    public void UpdateIslandName()
    {
        switch (islandType)
        {
            case 1:
            case 11:
            case 501:
            case 511:
                islandName = SeaEmpire3Strings.gameObjectStrings[1];
                break;
            case 2:
            case 12:
            case 502:
            case 512:
                islandName = SeaEmpire3Strings.gameObjectStrings[2];
                break;
            case 3:
            case 13:
            case 503:
            case 513:
                islandName = SeaEmpire3Strings.gameObjectStrings[3];
                break;
            case 100:
            case 110:
                islandName = SeaEmpire3Strings.gameObjectStrings[4];
                break;
            case 101:
            case 111:
                islandName = SeaEmpire3Strings.gameObjectStrings[1];
                break;
            case 102:
            case 112:
                islandName = SeaEmpire3Strings.gameObjectStrings[2];
                break;
            case 103:
            case 113:
                islandName = SeaEmpire3Strings.gameObjectStrings[3];
                break;
        }
    }

	//resource island initialization
	public void SetResourceGrowBase(int resId, float amount)
	{
		// Recalculates at once so the new base rate counts toward income from the next update.
		resourcesGrowBase[resId] = amount;
		RecalculateResourceGrow();
	}
	
	//Make undiscovered island visible
	public void UnhideIsland()
	{
		// The type test is true for any type of 10 or more. For example, 11 becomes 1, 111 becomes
		// 101, and 511 becomes 501, which then falls into the pirate settlement range of
		// InitIslandGraphic.
		if (hiddenResources == true)
		{
            if ((islandType >= 10 && islandType < 100) || islandType >= 100)
            {
                hiddenResources = false;

                // remove undiscovered indicator
                islandType -= 10;

                InitIslandGraphic();
            }
		}
	}

    /// <summary>
    /// Shows or hides Subobject by name including subsobjects
    /// </summary>
    /// <param name="name">The object name that should be shown or hidden</param>
    /// <param name="show">show or hide</param>
    private void ShowHideCompleteSubobject(string name, bool show)
    {
        // A missing child name makes FindChild return null and the loop throws.
        var child = this.transform.FindChild(name);
        for (int i = 0; i < child.childCount; i++)
        {
            child.GetChild(i).gameObject.SetActive(show);
        }
        child.gameObject.SetActive(show);
    }	
		
	//island functions
	public void RecalculateResourceGrow()
	{
		float speedMul = 1.0f;
		if( owner != null )
			speedMul = owner.playerSpeedMultiplier;

		//Calculating income
		for (int i = 0; i < SeaEmpire3Engine.resourcesCount; i ++)
		{
			switch (i)
			{
				case BaseOrder.resGold:
					resourcesGrow[i] = resourcesGrowBase[i] * speedMul; 
					break;
				case BaseOrder.resForests:
				case BaseOrder.resStone:
				case BaseOrder.resIron:
					if (buildingsBuilt[BaseOrder.buildingMiner] > 0)
					{
						resourcesGrow[i] = resourcesGrowBase[i] * 2 * speedMul; 
					}
					else
					{
						resourcesGrow[i] = resourcesGrowBase[i] * speedMul; 
					}
					break;
				case BaseOrder.resPlates:
					if (buildingsBuilt[BaseOrder.buildingFoundry] > 0)
					{
						// Plates grow at a flat 1 per time unit times speed, whatever the base
						// rate. UpdateIsland turns this into actual plates only as far as the
						// owner's coal allows.
						resourcesGrow[BaseOrder.resPlates] = 1 * speedMul;
					}
					else
					{
						resourcesGrow[BaseOrder.resPlates] = 0 * speedMul; 
					}
					break;
			}
		}
		// Gold pays for the buildings every day.
		for (int i = 0; i < SeaEmpire3Engine.buildingsCount; i++)
			resourcesGrow[BaseOrder.resGold] += SeaEmpire3Engine.buildingOperatingPrices[i] * buildingsBuilt[i];
	}
	
	/// <summary>
	/// Detaches from the old owner before attaching the new one, so both players' island lists and
	/// building counts stay consistent. Passing null makes the island neutral again. UpdateIsland,
	/// BuyIsland and DestroyBuilding reach this method.
	/// </summary>
	public void SetOwner(PlayerControl pl)
	{	
		//If island has owner, reduce owner buildings count
		if (owner != null)
		{
            // Losing a pirate owner turns the island back into its plain type; for example, 502
            // becomes 2 and the settlement model is hidden.
            if (this.ownerId >= 10)
            {
                this.islandType -= 500;
				ShowHideCompleteSubobject("pirate_settlement", false);					
            }
			
			owner.RemoveIsland(this);
			owner.RecalculateBuildingsCount();
		}
		
		owner = pl;
		
		//If there is new owner, increase his buildings count;
		if (pl != null)
		{
			//When island is bought, automaticly uncover it
			if (hiddenResources)
			{
				// Buying uncovers hidden plain and richer islands. Hidden pirate types from 510 up
				// stay hidden, and the flag block at the end of this method keeps their markers
				// off.
				if (this.islandType < 510) { UnhideIsland();}
			}
			
			//Set owner id
			this.ownerId = pl.id;
			
			//Update available islands list
			SeaEmpire3Engine.UpdateAvailableIslands();

			//Recalculate owner statistics
			pl.AddIsland(this);
			pl.RecalculateBuildingsCount();
			
			// update flag texture
			if (pl.id < 10)
			{
				// Player ids 0 to 9 index the per-player shield array; any higher id uses the
				// pirate shield.
				shieldTexture = ownerShieldTextures[pl.id];
			}
			else
			{
				shieldTexture = shieldTexturePirates;
			}

            Transform child = this.transform.FindChild("Owner_flag");

            // The flag only appears with graphics enabled, but the ownership ring is always shown.
            if (SeaEmpire3Engine.settingsGraphicEnabled == 1)
            {
                this.transform.FindChild("Owner_flag").gameObject.SetActive(true);
                child.transform.FindChild("Flag").gameObject.SetActive(true);
                child.transform.FindChild("Stone").gameObject.SetActive(true);
            }
			this.transform.FindChild("Player_ring").gameObject.SetActive(true);

            switch (pl.id)
			{
				case 0:
					// Each case loads a fresh material copy through Instantiate. Ids 0 to 3 get
					// player colours, and any other id gets the pirate materials.
					child.transform.FindChild("Flag").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p1"));
					child.GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p1"));
					child.transform.FindChild("Stone").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p1"));
					this.transform.FindChild("Player_ring").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Player_ring_p1"));
				break;
				case 1:
					child.transform.FindChild("Flag").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p2"));
					child.GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p2"));
					child.transform.FindChild("Stone").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p2"));
					this.transform.FindChild("Player_ring").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Player_ring_p2"));
				break;
				case 2:
					child.transform.FindChild("Flag").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p3"));
					child.GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p3"));
					child.transform.FindChild("Stone").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p3"));
					this.transform.FindChild("Player_ring").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Player_ring_p3"));
				break;
				case 3:
					child.transform.FindChild("Flag").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p4"));
					child.GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p4"));
					child.transform.FindChild("Stone").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_flag_p4"));
					this.transform.FindChild("Player_ring").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Player_ring_p4"));
					break;
				default:
					this.transform.FindChild("Player_ring").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Player_ring_pirates"));
					child.GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("island_flag_pirates"));
					child.transform.FindChild("Flag").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("island_flag_pirates"));
					child.transform.FindChild("Stone").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("island_flag_pirates"));
					break;						
			}
			
			this.transform.FindChild("island").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_village_built"));
			
			// A hidden island keeps ownership in the data but shows no flag or ring.
			if (hiddenResources)
			{
                this.transform.FindChild("Owner_flag").gameObject.SetActive(false);
                child.transform.FindChild("Flag").gameObject.SetActive(false);
                child.transform.FindChild("Stone").gameObject.SetActive(false);
                this.transform.FindChild("Player_ring").gameObject.SetActive(false);
			}
		}
		else
		{
			this.ownerId = -1;
			Transform child = this.transform.FindChild("Owner_flag");

            this.transform.FindChild("Owner_flag").gameObject.SetActive(false);
			child.transform.FindChild("Flag").gameObject.SetActive(false);
			child.transform.FindChild("Stone").gameObject.SetActive(false);
			this.transform.FindChild("Player_ring").gameObject.SetActive(false);
			
			this.transform.FindChild("island").GetComponent<Renderer>().material = (Material)Instantiate(Resources.Load("Island_empty"));
		}
	}
	
	/// <summary>
	/// Succeeds only when pl is not null and has at least islandTotalValue in gold. It then charges
	/// that price, doubles the price for the next buyer and transfers ownership; for example,
	/// paying 1000 raises the next price to 2000.
	/// </summary>
	public bool BuyIsland(PlayerControl pl)
	{
		if (pl != null)
		{
			if (pl.resources[BaseOrder.resGold] >= islandTotalValue)
			{
				SeaEmpire3Engine.Audio.PlaySoundDiplomat();
				
				// This tests the previous owner, since SetOwner has not run yet. It shows the info
				// dialog when the island being taken belongs to the local player.
				if (ownerId == SeaEmpire3Engine.currentPlayerId)
				{
					SeaEmpire3Engine.selectedObject = this.gameObject;
					
					MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
					
					menuInfoSmall.SetTexts(SeaEmpire3Strings.stringsMenuInfoSmall[19], SeaEmpire3Strings.stringsMenuInfoSmall[20]);
					SeaEmpire3Menus.AddMenuToShow(64);
				}
				
				pl.resources[BaseOrder.resGold] -= islandTotalValue;
				this.islandTotalValue += this.islandTotalValue;
				SetOwner(pl);
				return true;
			}
		}
		
		return false;
	}
	
	//Is island can be colonised by player
	public bool CanPlayerColonise(PlayerControl pl)
	{
		// Returns true only if the village is enabled and not yet built and pl can afford every
		// column of the village price. A single short resource makes the whole result false.
		bool canColonise = true;
		 
		if ((buildingsEnabled[SeaEmpire3Engine.buildingVillage] == false)||(buildingsBuilt[SeaEmpire3Engine.buildingVillage] > 0))
		{
			canColonise = false;
		}
		else
		{
			for (int i = 0; i < resources.Length; i++)
			{
				if (pl.resources[i] < SeaEmpire3Engine.buildingPrices[BaseOrder.buildingVillage, i])
				{
					canColonise = false;
				}
			}
		}
                
		return canColonise;
	}
	
	/// <summary>
	/// Needs a non-null owner, since it reads the owner's resources. It requires no construction
	/// running, the building enabled and not built, and every resource at or above the price.
	/// </summary>
	public bool CanBeBuildingBuild(int id)
	{
		//If building is already in progress return false
		if (buildingInProgress != -1)
		{
			return false;
		}
		
		bool canBuild = true;
		
		if ((buildingsEnabled[id] == false)||(buildingsBuilt[id]>0))
		{
			canBuild = false;
		}
		else
		{
			for (int i = 0; i < resources.Length; i++)
			{
				if (owner.resources[i] < SeaEmpire3Engine.buildingPrices[id, i])
				{
					canBuild = false;
				}
			}
		}
                
		return canBuild;
	}
	
	//Build building ( invisible to player)
	public void BuildBuilding(int buildingId)
	{
		if ((buildingId >= 0)&&(buildingId < SeaEmpire3Engine.buildingsCount))
		{
			if (buildingsEnabled[buildingId] == true)
			{
				buildingsBuilt[buildingId] = 1;
				
				islandTotalValue += SeaEmpire3Engine.buildingValues[buildingId];
				
				switch (buildingId)
				{
					case BaseOrder.buildingVillage: 
						this.transform.FindChild("Village").gameObject.SetActive(true);
						this.transform.FindChild("Village_BuildingSite").gameObject.SetActive(false);
					break;
					case BaseOrder.buildingMarketplace:
						this.transform.FindChild("Marketplace").gameObject.SetActive(true);
						this.transform.FindChild("Marketplace_BuildingSite").gameObject.SetActive(false);
					break;
					case BaseOrder.buildingShipYard:
						this.transform.FindChild("Shipyard").gameObject.SetActive(true);
						this.transform.FindChild("Shipyard_BuildingSite").gameObject.SetActive(false);
						this.transform.FindChild("Shipyard_status").gameObject.SetActive(true);
					break;
					case BaseOrder.buildingMiner:
						this.transform.FindChild("Miners_house").gameObject.SetActive(true);
						this.transform.FindChild("Miners_house_BuildingSite").gameObject.SetActive(false);
					break;
					case BaseOrder.buildingFoundry:
						this.transform.FindChild("Foundry").gameObject.SetActive(true);
						this.transform.FindChild("Foundry_BuildingSite").gameObject.SetActive(false);
					break;
					case BaseOrder.buildingFortress:
						this.transform.FindChild("Fortress").gameObject.SetActive(true);
						this.transform.FindChild("Fortress_BuildingSite").gameObject.SetActive(false);
						// With a fortress, the flag stone is hidden and the flag is moved to a
						// fixed local spot; DestroyBuilding reverses both.
						this.transform.FindChild("Owner_flag").transform.FindChild("Stone").gameObject.SetActive(false);
						this.transform.FindChild("Owner_flag").transform.localPosition = new Vector3(-0.47239f, -0.14444f, -1.404f);
					break;
				}
			}
		}	
		
		RecalculateResourceGrow();
	}
	
	/// <summary>
	/// Checks only that the building is enabled and that the owner can afford it, then charges the
	/// full price up front. The building itself is added later by UpdateIsland through
	/// BuildBuilding once the timer reaches buildingProgressTotal.
	/// </summary>
	public bool InitBuildingConstruction(int buildingId)
	{
		if (buildingsEnabled[buildingId] == true)
		{		
			bool canBuild = true;
			
			//Lets check if owner has enought resources for this building
			for (int i = 0; i < resources.Length; i++)
			{
				if (owner.resources[i] < SeaEmpire3Engine.buildingPrices[buildingId, i])
				{
					canBuild = false;
				}
			}
			
			//If yes, subtract it from owner`s resources and initiali construction
			if (canBuild == true)
			{
				switch (buildingId)
				{
					case BaseOrder.buildingVillage:
						ShowHideCompleteSubobject("Village_BuildingSite", true);
					break;
					case BaseOrder.buildingMarketplace:
						ShowHideCompleteSubobject("Marketplace_BuildingSite", true);
					break;
					case BaseOrder.buildingShipYard:
						ShowHideCompleteSubobject("Shipyard_BuildingSite", true);
					break;
					case BaseOrder.buildingMiner:
						ShowHideCompleteSubobject("Miners_house_BuildingSite", true);
					break;
					case BaseOrder.buildingFoundry:
						ShowHideCompleteSubobject("Foundry_BuildingSite", true);
					break;
					case BaseOrder.buildingFortress:
						ShowHideCompleteSubobject("Fortress_BuildingSite", true);
					break;
				}
				for (int i = 0; i < resources.Length; i++)
				{
					owner.resources[i] -= SeaEmpire3Engine.buildingPrices[buildingId, i];	
				}
				
				buildingInProgress = buildingId;
				buildingProgress = 0;
				buildingProgressTotal = SeaEmpire3Engine.buildingConstructionTimes[buildingId];
				
				this.transform.FindChild("Building_status").GetComponent<Building_status_animation>().setActiveWithChildren(true);
				
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Columns 0, 1 and 2 of shipPrices are gold, forest and plates. Besides affordability, it
	/// needs a shipyard and no ship in progress, and ship ids above 1 also need a fortress.
	/// </summary>
	public bool CanBeShipBuild(int shipId)
	{
		if ((buildingsBuilt[SeaEmpire3Engine.buildingsShipYard] > 0)
			&&(shipInProgress == -1)
			&&(owner.resources[BaseOrder.resGold] >= SeaEmpire3Engine.shipPrices[shipId, 0])
			&&(owner.resources[BaseOrder.resForests] >= SeaEmpire3Engine.shipPrices[shipId, 1])
			&&(owner.resources[SeaEmpire3Engine.resPlates] >= SeaEmpire3Engine.shipPrices[shipId, 2]))
		{
			if (shipId > 1)
			{
				if (buildingsBuilt[SeaEmpire3Engine.buildingsFortress] == 0)
				{
					return false;
				}				
			}
			
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Repeats the shipyard and price checks from CanBeShipBuild but not the in-progress or
	/// fortress checks, then deducts the cost and starts the timer.
	/// </summary>
	public bool InitShipConstruction(int shipId)
	{
		if ((buildingsBuilt[SeaEmpire3Engine.buildingsShipYard] > 0)
			&&(owner.resources[BaseOrder.resGold] >= SeaEmpire3Engine.shipPrices[shipId, 0])
			&&(owner.resources[BaseOrder.resForests] >= SeaEmpire3Engine.shipPrices[shipId, 1])
			&&(owner.resources[SeaEmpire3Engine.resPlates] >= SeaEmpire3Engine.shipPrices[shipId, 2]))
		{
			owner.resources[BaseOrder.resGold] -= SeaEmpire3Engine.shipPrices[shipId, 0];
			owner.resources[BaseOrder.resForests] -= SeaEmpire3Engine.shipPrices[shipId, 1];
			owner.resources[SeaEmpire3Engine.resPlates] -= SeaEmpire3Engine.shipPrices[shipId, 2];
			
			shipInProgress = shipId;
			shipProgress = 0;
			shipProgressTotal = SeaEmpire3Engine.shipConstructionTimes[shipId];
			
			this.transform.FindChild("Shipyard_status").GetComponent<ShipYardAnimation>().setProgressVisibility(true);

			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Refunds half of each price column to the owner and undoes the building's effects. The owner
	/// is saved in pl first, because destroying the village calls SetOwner(null) and clears owner
	/// before the refund loop runs.
	/// </summary>
	public void DestroyBuilding(int buildingId)
	{
		if ((buildingId >= 0)&&(buildingId < SeaEmpire3Engine.buildingsCount))
		{
			if (buildingsBuilt[buildingId] > 0)
			{
				PlayerControl pl = owner;
				
				buildingsBuilt[buildingId] = 0;
				
				switch (buildingId)
				{
					case BaseOrder.buildingVillage: 
						this.transform.FindChild("Village").gameObject.SetActive(false);
						SetOwner(null);
						break;
					case BaseOrder.buildingMarketplace:
						this.transform.FindChild("Marketplace").gameObject.SetActive(false);
						break;
					// Losing the shipyard cancels any ship under construction; the resources
					// already paid for it are not refunded.
					case BaseOrder.buildingShipYard:
						this.transform.FindChild("Shipyard").gameObject.SetActive(false);
						this.transform.FindChild("Shipyard_status").GetComponent<ShipYardAnimation>().setProgressVisibility(false);
						shipInProgress = -1;
						shipProgress = 0;
						shipProgressTotal = 0;
						break;
					case BaseOrder.buildingMiner:
						this.transform.FindChild("Miners_house").gameObject.SetActive(false);
						break;
					case BaseOrder.buildingFoundry:
						this.transform.FindChild("Foundry").gameObject.SetActive(false);
						break;
					case BaseOrder.buildingFortress:
						this.transform.FindChild("Fortress").gameObject.SetActive(false);
						this.transform.FindChild("Owner_flag").transform.FindChild("Stone").gameObject.SetActive(true);
						this.transform.FindChild("Owner_flag").transform.localPosition = new Vector3(134f, -15.8f, -145.7f);
						break;
				}
				
				for (int i = 0; i < resources.Length; i++)
				{
					pl.resources[i] += SeaEmpire3Engine.buildingPrices[buildingId, i]/2;
				}
				
				pl.RecalculateBuildingsCount();
			}
		}	
		
		RecalculateResourceGrow();
	}
	
	/// <summary>
	/// Advances the timers by time and finishes any building or ship that reaches its total, then
	/// grows the stock and pays the owner. Building progress is shown as a percentage; for example,
	/// 15 of 60 gives 25.
	/// </summary>
	public void UpdateIsland(float time)
	{
		if (buildingInProgress != -1)
		{
			buildingProgress += time;
			
			float buildingProgressCalc = (buildingProgress/buildingProgressTotal)*100;
			this.transform.FindChild("Building_status").GetComponent<Building_status_animation>().updateProgress(buildingProgressCalc);
			
			if (buildingProgress >= buildingProgressTotal)
			{
				if (ownerId == SeaEmpire3Engine.currentPlayerId)
				{
					if (buildingInProgress == BaseOrder.buildingVillage)
					{
						SeaEmpire3Engine.Audio.PlaySoundVillageBuilt();
					}
					else
					{
						SeaEmpire3Engine.Audio.PlaySoundBuildingBuilt();
					}
				}
				this.transform.FindChild("Building_status").GetComponent<Building_status_animation>().startHiding();
				
				// Must run before buildingInProgress is cleared, because it receives that id.
				// Building the village on an unowned island is how colonisation appears to
				// complete here.
				BuildBuilding(buildingInProgress);
				buildingInProgress = -1;
				// A raid that took the village leaves the island without an owner.
				if (owner != null)
				{
					owner.RecalculateBuildingsCount();
					owner.RecalculateShipsCount();
				}
			}
		}
		
		if (shipInProgress != -1)
		{
			shipProgress += time;
			
			float shipProgressCalc = (shipProgress/shipProgressTotal)*100;
			this.transform.FindChild("Shipyard_status").GetComponent<ShipYardAnimation>().updateProgress(shipProgressCalc);
			
			if (shipProgress >= shipProgressTotal)
			{
				this.transform.FindChild("Shipyard_status").GetComponent<ShipYardAnimation>().startHiding();
				
				//Create new ship

				GameInitAbstract gameInit = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
				// The ship is spawned by the game-engine object, using the island's current owner
				// id and its GameObject.
				gameInit.CreateShipAtIsland(shipInProgress, ownerId, gameObject);
				
				shipInProgress = -1;
				owner.RecalculateShipsCount();
				if (ownerId == SeaEmpire3Engine.currentPlayerId)
				{
					SeaEmpire3Engine.Audio.PlaySoundShipBuilt();
				}
			}
		}
			
		//Calculate grow	
		for (int i = 0; i < 4; i ++)
		{
			resources[i] += resourcesGrow[i] * time;
			
			if (resources[i] > resourceCapacityMax)
			{
				resources[i] = resourceCapacityMax;
			}
		}
		
		//Distribute income
		if (owner != null)
		{
			// Moves the whole island stock to the owner and raises the island's value by its sell
			// price, so owned islands never build up a stock.
			for (int i = 0; i < SeaEmpire3Engine.resourcesCount; i ++)
			{
				owner.resources[i] += resources[i];
				islandTotalValue += resources[i]*SeaEmpire3Engine.resourceSellPrices[i];
				resources[i] = 0;
			}
		}

		if (buildingsBuilt[SeaEmpire3Engine.buildingsFoundry] > 0)
        {
            if (SeaEmpire3Engine.settingsGraphicEnabled == 1)
            {
                this.transform.FindChild("Foundry").transform.FindChild("Dym").gameObject.SetActive(true);

                // Smoke rate follows the owner's coal, truncated to an int and capped at 8; with
                // no owner it is 0.
                var dymEmissionRate = owner != null ? (int)owner.resources[BaseOrder.resCoal] : 0;

                if (dymEmissionRate > 8) dymEmissionRate = 8;

                this.transform.FindChild("Foundry").transform.FindChild("Dym").GetComponent<ParticleSystem>().emissionRate = dymEmissionRate;
            }

			if (owner != null)
			{
				//If plates income is less ore double, then it`s produced twice than we should and use coal resource
				if ((resourcesGrow[SeaEmpire3Engine.resPlates] * time * 2) <= owner.resources[SeaEmpire3Engine.resCoal])
				{
					owner.resources[SeaEmpire3Engine.resCoal] -= resourcesGrow[SeaEmpire3Engine.resPlates] * time * 2;

					owner.resources[SeaEmpire3Engine.resPlates] += resourcesGrow[SeaEmpire3Engine.resPlates] * time;
				}
				else // If there is only one ore, produce half of potential plates
				{
					owner.resources[SeaEmpire3Engine.resPlates] += owner.resources[BaseOrder.resCoal] / 2;

					owner.resources[SeaEmpire3Engine.resCoal] = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Loads as much of the island stock as the ship's free space allows. For islands of type 0 or
	/// 100 the free space is multiplied by 10. When the stock is larger than the space, every
	/// resource is taken in the same proportion, so the mix is kept.
	/// </summary>
	public void LoadShip(ShipControl shp)
	{
		float allResources = 0;
		
		for(int i = 0; i < resources.Length; i ++)
		{
			allResources += resources[i];
		}

		float canTake = shp.capacityMax;
		// Free space is capacityMax minus everything already loaded, counted together across all
		// resources.
		for (int i = 0; i < shp.resourcesLoaded.Length; i++)
		{
			canTake -= shp.resourcesLoaded[i];
		}
		
		// Load the ship with 10x resources for base and gold mines.
		if (islandType == 0 || islandType == 100)
		{
			canTake *= 10;
		}
		
		//If island has resource and ship can take them load them
		if ((allResources > 0)&&(canTake > 0))
		{
			if (canTake >= allResources)
			{
				for (int i = 0; i < shp.resourcesLoaded.Length; i++)
				{
					shp.resourcesLoaded[i] += resources[i];
					
					resources[i] = 0;
				}
			}
			else
			{
				// Example: the island holds 30 forest and 10 stone and the free space is 20. Then
				// proc is 20/40 = 0.5, so 15 forest and 5 stone are loaded and the same amounts
				// stay behind.
				float proc = canTake/allResources;
				
				for (int i = 0; i < shp.resourcesLoaded.Length; i++)
				{ 
					float delta = proc*resources[i];	
					shp.resourcesLoaded[i] += delta;
					
					resources[i] -= delta;
				}
			}
			
			// The cargo model is optional on a ship; a null check skips it, and it only appears
			// with graphics enabled.
			Transform cans = shp.transform.FindChild("cans");
			
			if (cans != null)
			{
                if (SeaEmpire3Engine.settingsGraphicEnabled == 1)
                {
                    cans.gameObject.SetActive(true);
                }
			}
		}
	}
	
	//GUI functions
    void OnMouseUp() // OnMouseUp is the only way here because raycasting is manual.
    {
		if (SeaEmpire3Menus.CanClick() == false) return;
		if (SeaEmpire3Engine.currentGameId == -1) return; // If game is over (dialog open), then no clicking.
		if (SeaEmpire3Menus.menuVisible != 0) return; // Any visible menu should not allow clicks
		// Marks the click as used before the selection logic runs.
		SeaEmpire3Menus.SetClicked();
		IslandClicked();        
    }
	
	/// <summary>
	/// Selects the island and queues one menu. Unowned or hidden islands open menu 7 when the local
	/// player's followed ship has landed here, and menu 1 otherwise. The player's own islands open
	/// menu 2, pirate-owned islands open 8, and other players' islands open 3.
	/// </summary>
	public void IslandClicked()
	{
		SeaEmpire3Engine.selectedObject = this.gameObject;

		if ((ownerId == -1)|| hiddenResources == true)
		{
			// Check if the current following ship is at this island. 
			ShipControl followShip = SeaEmpire3Engine.currentPlayer.shipToFollow;
			// Compares the ship's destination with selectedObject, which was set to this island
			// above.
			if (followShip != null && followShip.landed == true && followShip.islandDst == SeaEmpire3Engine.selectedObject)
			{
				SeaEmpire3Menus.AddMenuToShow(7);
			}
			else
			{
				SeaEmpire3Menus.AddMenuToShow(1);
			}
		}
		else
		{	
			if (ownerId == SeaEmpire3Engine.currentPlayerId)
			{
				SeaEmpire3Menus.AddMenuToShow(2);
			}
			else
			{
                if (ownerId >= 10) 
                {
                  SeaEmpire3Menus.AddMenuToShow(8);  
                }
                else
                {
				  SeaEmpire3Menus.AddMenuToShow(3);
                }
			}
		}
	}
}
