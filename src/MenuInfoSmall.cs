/*
 * Fills the small info dialog for whichever menu id is visible. A per-id method writes the texts,
 * one display string per resource and the accept button's image. A shared pass then lays the
 * non-empty resource strings out left to right, each followed by its icon. The resources array
 * carries state from the per-id methods to that pass. resCounts, set through SetResourcesToAdd,
 * and parameter feed ids 65 and 67, and id 65 also adds resCounts to the current player's stock.
 */
using UnityEngine;

public class MenuInfoSmall : MenuGeneral
{	
	/// <summary>
	/// Amounts per resource index for ids 65 and 67; SetResourcesToAdd replaces the whole array, so
	/// its length may differ from resourcesCount.
	/// </summary>
	public int[] resCounts = new int[SeaEmpire3Engine.resourcesCount];
	/// <summary>
	/// Display string per resource; an empty entry hides that resource's text and icon, and entries
	/// keep their last value until a per-id method overwrites them.
	/// </summary>
	private string[] resources = new string[SeaEmpire3Engine.resourcesCount];
	
	/// <summary>
	/// Used only to measure resource strings for the layout pass.
	/// </summary>
	public GUIStyle font;
	/// <summary>
	/// Accept button images chosen per id; imgSendShipDisabled is shown only when no ship is
	/// followed.
	/// </summary>
	public Texture2D imgEye, imgGoEyeEnabled, imgGoEyeDisabled, imgSellAccept, imgAccept, imgSendShipEnabled, imgSendShipDisabled;
	
	/// <summary>
	/// Building index into buildingNames, used in id 67's text.
	/// </summary>
	public int parameter = 0;
	
	public override void InitAfterShow()
	{
		// Id 69 has no case in ButAcceptInfoSmall, so accepting there does nothing but what the
		// button itself does.
		switch(SeaEmpire3Menus.menuVisible)
		{
		case 60:
			ShowInfoIsland();
			break;
		
		case 61:
			ShowSellShip();
			break;
			
		case 62:
			ShowDestroyBuilding();
			break;

		case 63:
			ShowSendShipInfo();
			break;
			
		case 64:
			ShowEyeInfo();
			break;
			
		case 65:
			ShowAcceptInfo();
			break;
		
		case 66:
			ShowMoneyShortage();
			break;
			
		case 67:
			ShowPiratesStoleGoods();
			break;
			
		case 68:
			ShowPiratesDefeated();
			break;

		case 69:
			ShowExitGame();
			break;
			
		case 70:
			ShowPirateInfoIsland();
			break;

		}
		
		
		// Layout starts at x -0.22 and advances by each text's width plus fixed steps for its
		// icon.
		float posX = -0.22f;
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			if(resources[i] != string.Empty)
			{
				Transform objText = transform.FindChild("Res"+i+"Text");;
				objText.gameObject.SetActive(true);
				objText.GetComponent<GUIText>().text = resources[i];
				objText.localPosition = new Vector3(posX, objText.localPosition.y, objText.localPosition.z);
				// Measures the string in the font style to estimate its on-screen width and
				// height.
				Vector2 size = font.CalcSize(new GUIContent(resources[i]));
				
				// The advance scales with the width-to-height ratio: a string twice as wide as
				// tall moves x by 2*0.038+0.03 = 0.106 before its icon.
				posX += size.x/size.y * 0.038f + 0.03f; // cbeckt wieviel quadrate rein passen
				
				Transform objImg = transform.FindChild("Res"+i+"Icon");
				objImg.gameObject.SetActive(true);
				objImg.localPosition = new Vector3(posX, objImg.localPosition.y, objImg.localPosition.z);

				// Leaves 0.05 after the icon before the next resource text.
				posX += 0.05f;
			}
			else
			{
				// Hidden entries take no horizontal space, so the shown resources pack together.
				transform.FindChild("Res"+i+"Icon").transform.gameObject.SetActive(false);
				transform.FindChild("Res"+i+"Text").transform.gameObject.SetActive(false);
			}
		}
	}
	
	/**
	 * Method to set the text shown and the headline text
	 */
	public void SetTexts(string headline, string description)
	{
		// Ids 63, 64, 65 and 66 write no texts of their own, so they show whatever texts were set
		// last, such as through this method.
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = headline;
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = description;
	}
	
	public void SetResourcesToAdd(int[] res)
	{
		// Stores the caller's array itself rather than a copy, so later changes by the caller show
		// through; a null array makes ids 65 and 67 throw.
		resCounts = res;
	}
	
	/**
	 * Shows the information about the island under the cursor or the island if the camera focued on it at the moment
	 */
	private void ShowInfoIsland()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[0];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[1];
		
		IslandControl curIsland = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			// Only resources the island has a base growth for are listed. The shown rate is
			// resourcesGrow times 4: 37.8 held with growth 0.5 reads "37 (+2/" then the unit
			// string and ")".
			if(curIsland.resourcesGrowBase[i] > 0.0f)
			{
				resources[i] = string.Empty + (int)curIsland.resources[i] + " (+"+(curIsland.resourcesGrow[i] * 4.0f) + "/" + SeaEmpire3Strings.stringsMenuInfoSmall[2] + ")";
			}
			else
			{
				resources[i] = string.Empty;
			}
		}

		// change img of Acceptbutton
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgEye;
		// Stored as the button's enabled image as well as the texture shown now.
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgEye;
	}

	/**
	 * Displays infos about the dialog to sell this ship. Displays the current ships selling price.
	 */
	private void ShowSellShip()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[3];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[4];
		
		ShipControl curShip = SeaEmpire3Engine.selectedObject.GetComponent<ShipControl>();
		
		// Clears entries from index 1 up; gold, forests and plates get their refunds below.
		for(int i=1; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		
		// Refund is half the ship type's price by integer division, so a price of 75 gold shows
		// 37.
		resources[BaseOrder.resGold] = string.Empty + SeaEmpire3Engine.shipPrices[curShip.type, 0]/2;
		resources[BaseOrder.resForests] = string.Empty + SeaEmpire3Engine.shipPrices[curShip.type, 1]/2;
		// Plates are listed only when the ship type costs any.
		if(SeaEmpire3Engine.shipPrices[curShip.type, 2] > 0)
			resources[BaseOrder.resPlates] = string.Empty + SeaEmpire3Engine.shipPrices[curShip.type, 2]/2;
		
		// change img of Acceptbutton
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgSellAccept;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgSellAccept;
	}
	
	/**
	 * Shows info dialog about destroying building and lists up the resources to gain and the building name
	 */
	private void ShowDestroyBuilding()
	{
		// The selected building id picks both the name in the text and the price row below.
		int id = GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuIslandBuildings>().GetSelectedBuildingId();
		
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[5];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[6]+SeaEmpire3Strings.buildingNames[id]+SeaEmpire3Strings.stringsMenuInfoSmall[7];

		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			// Half of each building cost, rounded down; a cost of 1 gives 0 and that resource is
			// hidden.
			int resCount = SeaEmpire3Engine.buildingPrices[id, i] / 2;
			if(resCount > 0)
				resources[i] = string.Empty + resCount;
			else
				resources[i] = string.Empty;
		}
		
		// change img of Acceptbutton
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgSellAccept;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgSellAccept;
	}
	
	/**
	 * Question to really exit the game and not save
	 */
	private void ShowExitGame()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[8];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[9];
		
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		// change img of Acceptbutton
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgAccept;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgAccept;		
	}

	/**
	 * Displays dialog that shows if a ship is selected to ask it to follow it or not 
	 */
	private void ShowSendShipInfo()
	{
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		
		// With no followed ship the button shows the disabled image and is marked disabled; the
		// enabled image is stored either way.
		if(SeaEmpire3Engine.currentPlayer.shipToFollow == null)
		{
			transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgSendShipDisabled;
			transform.FindChild("Button-Close").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
		else
		{
			transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgSendShipEnabled;
		}
		
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgSendShipEnabled;
	}
	
	/**
	 * Shows no resources and sets the eye image on the accept button
	 */
	private void ShowEyeInfo()
	{
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}

		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgEye;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgEye;
	}
	
	/**
	 * Accepts showing the information for collection done
	 */
	private void ShowAcceptInfo()
	{
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		// update
		for(int i=0; i<resCounts.Length; i++)
		{
			resources[i] = string.Empty + resCounts[i];

			SeaEmpire3Engine.currentPlayer.resources[i] += resCounts[i];	
		}
		// Refreshes the status bar after the player's totals change.
		SeaEmpire3Engine.statusBar.UpdateResourcesCount();
		
		
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgAccept;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgAccept;
	}
	
	/**
	 * Just shows that you have not enough money
	 */
	private void ShowMoneyShortage()
	{
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgAccept;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgAccept;
	}
	
	/**
	 * Shows which building the pirates stole from and the goods they took
	 */
	private void ShowPiratesStoleGoods()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[10];
		// The info line joins a lead-in string, the name of building parameter and a trailing
		// string.
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[11] + SeaEmpire3Strings.buildingNames[parameter] + SeaEmpire3Strings.stringsMenuInfoSmall[12];

		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			// Only positive amounts are listed; resCounts must hold at least resourcesCount
			// entries here.
			if(resCounts[i] > 0)
				resources[i] = string.Empty + resCounts[i];
			else
				resources[i] = string.Empty;
		}
		
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgEye;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgEye;
	}

	/**
	 * Shows that the pirates were defeated
	 */
	private void ShowPiratesDefeated()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[13];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[14];

		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			resources[i] = string.Empty;
		}
		
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgEye;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgEye;
	}
	
	/**
	 * Show information information about pirates under the mouse or under the camera focus
	 */
	private void ShowPirateInfoIsland()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[15];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoSmall[16];
		
		IslandControl curIsland = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		for(int i=0; i<SeaEmpire3Engine.resourcesCount; i++)
		{
			if(curIsland.resourcesGrowBase[i] > 0.0f)
			{
				// Same resource listing as id 60, under the pirate headline and info texts.
				resources[i] = string.Empty + (int)curIsland.resources[i] + " (+"+(curIsland.resourcesGrow[i] * 4.0f) + "/" + SeaEmpire3Strings.stringsMenuInfoSmall[2] + ")";
			}
			else
			{
				resources[i] = string.Empty;
			}
		}
		
		transform.FindChild("Button-Close").FindChild("img").GetComponent<GUITexture>().texture = imgEye;
		transform.FindChild("Button-Close").GetComponent<ButAcceptInfoSmall>().butImageEnabled = imgEye;
	}
}
