/*
 * Shows its tutorial page once Ilha Esquecida has a shipyard and the current player's
 * shipsCount[1] is positive; the island must exist while the event is pending.
 */
using UnityEngine;


public class GameEventTutorialPage7 : GameEventTutorial
{
	public GameEventTutorialPage7()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			GameObject isl = GameObject.Find("Ilha Esquecida");
			IslandControl islCtrl = isl.GetComponent<IslandControl>();
			if(islCtrl != null)
			{
				if(islCtrl.buildingsBuilt[BaseOrder.buildingShipYard] > 0 && 
				SeaEmpire3Engine.currentPlayer.shipsCount[1] > 0)
				{
					DoEventAction();
				}
			}
		}
	}
}
