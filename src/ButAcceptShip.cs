using UnityEngine;

public class ButAcceptShip:ButtonGeneral{
	/// <summary>
	/// Starts building the ship chosen in the shipyard, then closes the menus.
	/// </summary>
	public override void ClickAction() {
		//start construction of a ship
		int selId=GameObject.Find("GUI-ISLAND-SHIPYARD").GetComponent<MenuShipyard>().GetSelectedShipId();
		// The selected object must be an island.
		SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>().InitShipConstruction(selId);
		//update status bar
		SeaEmpire3Engine.statusBar.UpdateResourcesCount();
		//close it all
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
