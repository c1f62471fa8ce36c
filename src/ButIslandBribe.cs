/*
 * Lets the current player buy the selected island when their gold is at least its total value. On
 * a successful purchase the followed ship is deselected from its owner and destroyed. Menu 0 is
 * requested whether or not anything was bought.
 */
using UnityEngine;

public class ButIslandBribe : ButtonGeneral
{	
	public override void ClickAction()
	{
		IslandControl curIslandObj = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		
		if(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold] >= curIslandObj.islandTotalValue)
		{
			if(curIslandObj.BuyIsland(SeaEmpire3Engine.currentPlayer))
			{
				ShipControl followShipCon = SeaEmpire3Engine.currentPlayer.shipToFollow.GetComponent<ShipControl>();
				followShipCon.owner.SetSelectedShip(null);
				GameObject.Destroy(followShipCon.gameObject);
			}
		}
		
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
