/*
 * Handles the accept button of the small info dialog by switching on the id of the menu now
 * visible and running that dialog's action. Ids 60, 64, 67, 68 and 70 focus the camera on the
 * selected object, 61 sells the selected ship, 62 destroys a building, 63 sends the followed ship
 * to the selected island, and 65 and 66 only request menu 0, which every handled case requests
 * last.
 */
using UnityEngine;

public class ButAcceptInfoSmall : ButtonGeneral
{
	public override void ClickAction()
	{
		// A visible id with no case here leaves the dialog up, since only the listed cases request
		// menu 0.
		switch(SeaEmpire3Menus.menuVisible)
		{
		case 60:
		case 70:
			SeaEmpire3Engine.ShowCurrentObjectToCamera();
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
		
		case 61:
			// SellShipSelf pays out the sale and sinks the ship.
			ShipControl sellShipObj = SeaEmpire3Engine.selectedObject.GetComponent<ShipControl>();
			sellShipObj.SellShipSelf();
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
			
		case 62:
			// The id comes from the buildings menu's current selection, the same lookup the dialog
			// used when it listed the refund.
			int id = GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuIslandBuildings>().GetSelectedBuildingId();
			SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>().DestroyBuilding(id);
			SeaEmpire3Menus.AddMenuToShow(0);
			break;

		case 63:
			// MenuInfoSmall marks this button disabled for id 63 when shipToFollow is null.
			SeaEmpire3Engine.currentPlayer.shipToFollow.SendShipToIsland(SeaEmpire3Engine.selectedObject);
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
			
		case 64:
			SeaEmpire3Engine.ShowCurrentObjectToCamera();
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
			
		case 65:
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
	
		case 66:
			SeaEmpire3Menus.AddMenuToShow(0);
			break;
			
		case 67:
			SeaEmpire3Engine.ShowCurrentObjectToCamera();	
			SeaEmpire3Menus.AddMenuToShow(0);
			break;	
			
		case 68:
			SeaEmpire3Engine.ShowCurrentObjectToCamera();	
			SeaEmpire3Menus.AddMenuToShow(0);
			break;	
		}
	}
}
