using UnityEngine;


public class GameEventTutorialPage10 : GameEventTutorial
{
	float timerStart;
	
	public GameEventTutorialPage10()
	{
	}

	/// <summary>
	/// A timerStart of 0 means the timer has not started. Fires 6 game seconds after "Boat" first
	/// has a destination. The timer does not reset if the destination is cleared.
	/// </summary>
	public override void CheckCondition()
	{
		if(!done)
		{
			GameObject ship = GameObject.Find("Boat");
			if(ship != null)
			{
				ShipControl shpCtrl = ship.GetComponent<ShipControl>();
				if(shpCtrl != null)
				{
					if(shpCtrl.islandDst != null)
					{
						if(timerStart == 0)
							timerStart = SeaEmpire3Engine.globalGameTime;
						else
						if(SeaEmpire3Engine.globalGameTime - timerStart > 6.0f)
						{
							DoEventAction();
						}
					}
				}
			}
		}
	}
}
