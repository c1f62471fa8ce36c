/*
 * Shows its tutorial page once the current player's shipsCount[0] is positive.
 */
using UnityEngine;


public class GameEventTutorialPage9 : GameEventTutorial
{
	public GameEventTutorialPage9()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			if(SeaEmpire3Engine.currentPlayer.shipsCount[0] > 0)
			{
				DoEventAction();
			}
		}
	}
}
