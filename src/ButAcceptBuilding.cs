/*
 * Clicking starts construction of the building picked in the buildings menu on the selected
 * island, refreshes resource counts and queues menu 0.
 */
using UnityEngine;

public class ButAcceptBuilding : ButtonGeneral {
	
	
	public override void ClickAction() 
	{
		int bId = GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuIslandBuildings>().GetSelectedBuildingId();
		SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>().InitBuildingConstruction(bId);
		SeaEmpire3Engine.statusBar.UpdateResourcesCount();
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
