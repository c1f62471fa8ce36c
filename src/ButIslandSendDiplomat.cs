/*
 * Clears the followed ship's resource island and sends it to the selected island. When no ship is
 * followed the ship step is skipped, and menu 0 follows either way.
 */
using UnityEngine;

public class ButIslandSendDiplomat : ButtonGeneral
{
	public override void ClickAction()
	{
		ShipControl shipCon = SeaEmpire3Engine.currentPlayer.shipToFollow;
		if(shipCon != null)
		{
			shipCon.islandResource = null;
			shipCon.SendShipToIsland(SeaEmpire3Engine.selectedObject);
		}
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
