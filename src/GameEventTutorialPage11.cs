/*
 * Shows its tutorial page once the current player owns at least one foundry building.
 */
using UnityEngine;


public class GameEventTutorialPage11 : GameEventTutorial
{
	public GameEventTutorialPage11()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			if(SeaEmpire3Engine.currentPlayer.GetBuildingsCount(BaseOrder.buildingFoundry) > 0)
			{
				DoEventAction();
			}
		}
	}
}
