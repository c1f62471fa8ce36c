/*
 * A placed map object that shows a small info dialog when clicked, and runs a one-shot effect
 * chosen by actionType when a ship triggers it. Clicks go through OnMouseUp, which gates them, and
 * then ObjectClicked, which selects the object and fills the dialog texts by objectType.
 * DoGameObjectAction sends control to one handler, which grants resources, creates or unhides
 * islands, or advances a text sequence. Each handler then fills the dialog found by name
 * "GUI-INFO-DIALOG-SMALL", queues a menu and destroys this object, so an action fires only once.
 */
using UnityEngine;

public class GameObjectControl : MonoBehaviour {
	
	public int globalGameId;
	/// <summary>
	/// Only 1 and 2 set texts; any other value leaves textHeadline and textInfo as they were, empty
	/// on the first click.
	/// </summary>
	public int objectType;
	/// <summary>
	/// Values 1 to 8 each pick a handler; any other value makes DoGameObjectAction do nothing and
	/// keeps the object alive.
	/// </summary>
	public int actionType;
	/// <summary>
	/// Read only by AddResources, which hands the array to the dialog as the amounts to grant.
	/// </summary>
	public int[] resCounts;
	public string textHeadline = string.Empty;
	public string textInfo = string.Empty;
	
	/// <summary>
	/// Handles the click only when clicks are allowed, a game is loaded (currentGameId is not -1)
	/// and no menu is visible; SetClicked is called before ObjectClicked runs.
	/// </summary>
	void OnMouseUp () {
		if ((SeaEmpire3Menus.CanClick() && SeaEmpire3Engine.currentGameId != -1) && SeaEmpire3Menus.menuVisible==0) {
			SeaEmpire3Menus.SetClicked();
			ObjectClicked();
		}
	}
	
	public void ObjectClicked() {
		SeaEmpire3Engine.selectedObject = gameObject;
		// GameObject.Find returns null when no active object has this name, so GetComponent would
		// then throw.
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		switch (objectType) {
			case 1: textHeadline = SeaEmpire3Strings.gameObjectStrings[29];
			textInfo = SeaEmpire3Strings.gameObjectStrings[30];
			break;
			case 2: textHeadline = SeaEmpire3Strings.gameObjectStrings[31];
			textInfo = SeaEmpire3Strings.gameObjectStrings[32];
			break;
		}
		menuInfoSmall.SetTexts(textHeadline,textInfo);
		// The click queues menu 63, while the action handlers queue 64 or 65.
		SeaEmpire3Menus.AddMenuToShow(63);
	}
	
	public void DoGameObjectAction(ShipControl shp) {
		switch (actionType) {
			case 1: AddResources();
			break;
			case 2: DoCampaignMap04CastawayJob();
			break;
			case 3: DoCampaignMap11CastawayJob();
			break;
			case 4: DoCampaignMap12CastawayJob();
			break;
			case 5: DoCampaignMap13CastawayJob();
			break;
			case 6: DoCampaignMap15CastawayJob();
			break;
			case 7: DoCampaignMap17CastawayJob();
			break;
			case 8: DoCampaignMap19CastawayJob();
			break;
		}
		
	}
	
	/// <summary>
	/// Reuses the resource dialog (menu 65) with this object's resCounts; Unity's Destroy takes
	/// effect at the end of the frame.
	/// </summary>
	void AddResources () {
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[27],SeaEmpire3Strings.gameObjectStrings[28]);
		menuInfoSmall.SetResourcesToAdd (resCounts);
		SeaEmpire3Menus.AddMenuToShow(65);
		Destroy(gameObject);
	}
	
	void DoCampaignMap04CastawayJob () {
		GameInitAbstract gameInitAbstract = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		// Creates one island with a gold growth base of 12 and 250 starting gold; only this
		// handler also raises its resource capacity to 1000.
		IslandControl islandControl = gameInitAbstract.CreateIsland(100,10f,-9f,110f).GetComponent<IslandControl>();
		islandControl.SetResourceGrowBase(BaseOrder.resGold,12f);
		islandControl.resources[BaseOrder.resGold] = 250;
		islandControl.resourceCapacityMax = 1000f;
		SeaEmpire3Engine.selectedObject = islandControl.gameObject;
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[5],SeaEmpire3Strings.gameObjectStrings[6]);
		SeaEmpire3Menus.AddMenuToShow(64);
		Destroy(gameObject);
	}
	
	void DoCampaignMap11CastawayJob () {
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[7],SeaEmpire3Strings.gameObjectStrings[8]);
		// An empty array lets the resource dialog (menu 65) show only text and grant nothing.
		menuInfoSmall.SetResourcesToAdd (new int[0]);
		SeaEmpire3Menus.AddMenuToShow(65);
		Destroy(gameObject);
	}
	
	void DoCampaignMap12CastawayJob () {
		GameInitAbstract gameInitAbstract = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		IslandControl islandControl = gameInitAbstract.CreateIsland(101,-3f,-4f,110f).GetComponent<IslandControl>();
		islandControl.SetResourceGrowBase(BaseOrder.resForests,10f);
		islandControl.resources[BaseOrder.resForests] = 250;
		SeaEmpire3Engine.selectedObject = islandControl.gameObject;
		
		// Each CreateIsland result overwrites selectedObject, so the third island, the stone one,
		// ends up selected.
		gameInitAbstract = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		islandControl = gameInitAbstract.CreateIsland(100,-12f,4f,110f).GetComponent<IslandControl>();
		islandControl.SetResourceGrowBase(BaseOrder.resGold,10f);
		islandControl.resources[BaseOrder.resGold] = 250;
		SeaEmpire3Engine.selectedObject = islandControl.gameObject;
		
		gameInitAbstract = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		islandControl = gameInitAbstract.CreateIsland(102,-21f,11f,110f).GetComponent<IslandControl>();
		islandControl.SetResourceGrowBase(BaseOrder.resStone,11f);
		islandControl.resources[BaseOrder.resStone] = 250;
		SeaEmpire3Engine.selectedObject = islandControl.gameObject;
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[9],SeaEmpire3Strings.gameObjectStrings[10]);
		menuInfoSmall.SetResourcesToAdd (new int[0]);
		SeaEmpire3Menus.AddMenuToShow(65);
		Destroy(gameObject);
	}
	
	void DoCampaignMap13CastawayJob () {
		// Each island is looked up by its exact name; if one is missing, GetComponent on null
		// throws and the islands after it stay hidden.
		GameObject obj = GameObject.Find("MEGA Iron island");
		
		IslandControl ic = obj.GetComponent<IslandControl>();
		ic.UnhideIsland();
		
		obj = GameObject.Find("MEGA Stone island");
		
		ic = obj.GetComponent<IslandControl>();
		ic.UnhideIsland();
		
		obj = GameObject.Find("MEGA Wood island");
		
		ic = obj.GetComponent<IslandControl>();
		ic.UnhideIsland();
		
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[11],SeaEmpire3Strings.gameObjectStrings[12]);
		menuInfoSmall.SetResourcesToAdd(new int[0]);
		SeaEmpire3Menus.AddMenuToShow(65);
		Destroy(gameObject);
	}
	
	void DoCampaignMap15CastawayJob () {
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		// parameter counts earlier triggers of this kind of object, so the text advances. For
		// example, the third trigger sees 2, shows strings 17 and 18, and leaves parameter at 3. A
		// count of 4 or more always shows the default pair.
		switch (menuInfoSmall.parameter) {
		case 0: menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[13],SeaEmpire3Strings.gameObjectStrings[14]);
			break;
		case 1: menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[15],SeaEmpire3Strings.gameObjectStrings[16]);
			break;
		case 2: menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[17],SeaEmpire3Strings.gameObjectStrings[18]);
			break;
		case 3: menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[19],SeaEmpire3Strings.gameObjectStrings[20]);
			break;
		default: menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[21],SeaEmpire3Strings.gameObjectStrings[22]);
			break;
		}
		menuInfoSmall.parameter++;
		menuInfoSmall.SetResourcesToAdd (new int[0]);
		SeaEmpire3Menus.AddMenuToShow(65);
		Destroy(gameObject);
	}
	
	void DoCampaignMap17CastawayJob () {
		GameInitAbstract gameInitAbstract = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		IslandControl islandControl = gameInitAbstract.CreateIsland(100,23f,18f,110f).GetComponent<IslandControl>();
		islandControl.SetResourceGrowBase(BaseOrder.resGold,15f);
		islandControl.resources[BaseOrder.resGold] = 250;
		SeaEmpire3Engine.selectedObject = islandControl.gameObject;
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[23],SeaEmpire3Strings.gameObjectStrings[24]);
		SeaEmpire3Menus.AddMenuToShow(64);
		Destroy(gameObject);
	}
	
	void DoCampaignMap19CastawayJob () {
		
		bool found=false;
		GameObject[] islands = GameObject.FindGameObjectsWithTag("Island");
		// found limits the effect to the first hidden island with ownerId 10 in the order
		// FindGameObjectsWithTag returns them. If there is no such island, selectedObject is
		// unchanged, yet menu 64 is still queued.
		foreach (GameObject island in islands) {
			IslandControl ic = island.GetComponent<IslandControl>();
			if ((ic.ownerId==10) && !found && ic.hiddenResources) {
				SeaEmpire3Engine.selectedObject = island;
				ic.UnhideIsland();
				found=true;
			}
		}
		
		MenuInfoSmall menuInfoSmall = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		menuInfoSmall.SetTexts(SeaEmpire3Strings.gameObjectStrings[25],SeaEmpire3Strings.gameObjectStrings[26]);
		SeaEmpire3Menus.AddMenuToShow(64);
		Destroy(gameObject);
	}
}
