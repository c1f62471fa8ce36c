/*
 * Shows its tutorial page once the island Ilha Esquecida has at least one marketplace; that island
 * must exist while the event is pending.
 */
using UnityEngine;


public class GameEventTutorialPage5 : GameEventTutorial
{
	public GameEventTutorialPage5()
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
				if(islCtrl.buildingsBuilt[BaseOrder.buildingMarketplace] > 0)
				{
					DoEventAction();
				}
			}
		}
	}
}
