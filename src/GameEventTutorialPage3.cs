/*
 * Shows its tutorial page once Boat has a destination island and its distanceToRecalculate is
 * below 4.
 */
using UnityEngine;


public class GameEventTutorialPage3 : GameEventTutorial
{
	public GameEventTutorialPage3()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			GameObject ship = GameObject.Find("Boat");
			ShipControl shpCtrl = ship.GetComponent<ShipControl>();
			if(shpCtrl != null)
			{
				if(shpCtrl.islandDst != null)
				{
					if(shpCtrl.distanceToRecalculate < 4)
					{
						DoEventAction();
					}
				}
			}
		}
	}
}
