/*
 * A two-stage event for the ship named DiplomatAI. Once the current player has settled an island,
 * the ship is sent to that player's islands. When it has landed, menu 93 is queued, a wreck is
 * spawned and the ship is sent to it.
 */
using UnityEngine;


public class GameEventMap05 : GameEvent
{
	ShipControl shpCtrl;
	/// <summary>
	/// 1 waits for a settled island, 2 waits for landing, 3 means finished.
	/// </summary>
	int phase;
	
	public GameEventMap05()
	{
	}

	public override void CheckCondition()
	{
		if(shpCtrl == null)
		{
			GameObject ship = GameObject.Find("DiplomatAI");
			if(ship != null)
				shpCtrl = ship.GetComponent<ShipControl>();
			// Reset to 1 on every check until the ship is found, so the sequence starts only once
			// the ship exists.
			phase = 1;
		}
		
		if(shpCtrl != null && SeaEmpire3Engine.currentPlayer.islandsSettled != 0 && phase == 1)
		{
			GameObject[] tmpAry = GameObject.FindGameObjectsWithTag("Island");
			// Calls SendShipToIsland for each island the current player owns, in the order
			// FindGameObjectsWithTag returns them.
			foreach(GameObject tmpIsland in tmpAry)
			{
				
            	IslandControl tmpIslCtrl = tmpIsland.transform.GetComponent<IslandControl>();
            	if(tmpIslCtrl.ownerId == SeaEmpire3Engine.currentPlayerId)
				{
					shpCtrl.SendShipToIsland(tmpIslCtrl.gameObject);
				}
			}
			phase = 2;
		}
		
		if(phase == 2)
		if(!done)
		{
			if(shpCtrl.landed)
			{
				DoEventAction();
			}
		}
	}
	
	protected override void DoEventAction()
	{
		done = true;
		SeaEmpire3Menus.AddMenuToShow(93);
		GameInitAbstract init = GameObject.Find("GameEngine").GetComponent<GameInitAbstract>();
		GameObjectControl wreck = init.CreateGameObject(1,50,0,0).GetComponent<GameObjectControl>();
		shpCtrl.SendShipToIsland(wreck.gameObject);
		phase = 3;
	}
}
