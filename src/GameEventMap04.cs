/*
 * A one-time event that waits for the ship named DiplomatAI to report landed, then queues menu 93,
 * spawns a wreck and sends the ship to it.
 */
using UnityEngine;


public class GameEventMap04 : GameEvent
{
	ShipControl shpCtrl;
	
	public GameEventMap04()
	{
	}

	public override void CheckCondition()
	{
		if(shpCtrl == null)
		{
			// The ship is looked up by name on each check until it is found.
			GameObject ship = GameObject.Find("DiplomatAI");
			if(ship != null)
				shpCtrl = ship.GetComponent<ShipControl>();
		}
		
		if(shpCtrl != null)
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
		GameObjectControl wreck = init.CreateGameObject(1,-8,-50,110).GetComponent<GameObjectControl>();
		shpCtrl.SendShipToIsland(wreck.gameObject);
	}
}
