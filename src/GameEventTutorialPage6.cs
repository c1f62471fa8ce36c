/*
 * Shows its tutorial page once the island Ilha Esquecida has at least one shipyard; that island
 * must exist while the event is pending.
 */
using UnityEngine;


public class GameEventTutorialPage6 : GameEventTutorial
{
	public GameEventTutorialPage6()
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
				if(islCtrl.buildingsBuilt[BaseOrder.buildingShipYard] > 0)
				{
					DoEventAction();
				}
			}
		}
	}
}
