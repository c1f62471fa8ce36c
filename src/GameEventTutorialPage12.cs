/*
 * Shows its tutorial page once the current player owns at least one shipyard building.
 */
using UnityEngine;


public class GameEventTutorialPage12 : GameEventTutorial
{
	public GameEventTutorialPage12()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			if(SeaEmpire3Engine.currentPlayer.GetBuildingsCount(BaseOrder.buildingShipYard) > 0)
			{
				DoEventAction();
			}
		}
	}
}
