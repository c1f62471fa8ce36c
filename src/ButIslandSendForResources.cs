/*
 * Makes the selected island the followed ship's resource island when a ship is followed, then
 * requests menu 0 in every case.
 */
using UnityEngine;

public class ButIslandSendForResources : ButtonGeneral
{	
	public override void ClickAction()
	{
		ShipControl shipCon = SeaEmpire3Engine.currentPlayer.shipToFollow;
		if(shipCon != null)
		{
			shipCon.SetResourceIsland(SeaEmpire3Engine.selectedObject);
		}
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
