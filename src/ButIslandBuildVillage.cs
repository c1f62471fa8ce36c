/*
 * Claims the selected island for the current player and starts a village on it when the player can
 * build one. The followed ship is then deselected from its owner and destroyed. Menu 0 is
 * requested whether or not the village was started.
 */
using UnityEngine;

public class ButIslandBuildVillage : ButtonGeneral
{
	public override void ClickAction()
	{
		IslandControl curIslandObj = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		
		// buy it (capt)
		if(SeaEmpire3Engine.currentPlayer.CanBuildBuilding(BaseOrder.buildingVillage))
		{	
			curIslandObj.SetOwner(SeaEmpire3Engine.currentPlayer);
			curIslandObj.InitBuildingConstruction(BaseOrder.buildingVillage);

			ShipControl followShipCon = SeaEmpire3Engine.currentPlayer.shipToFollow.GetComponent<ShipControl>();
			followShipCon.owner.SetSelectedShip(null);
			GameObject.Destroy(followShipCon.gameObject);
		}
		
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
