/*
 * Shows its tutorial page once the island Ilha Esquecida has at least one village; that island
 * must exist while the event is pending.
 */
using UnityEngine;


public class GameEventTutorialPage4 : GameEventTutorial
{
	public GameEventTutorialPage4()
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
				if(islCtrl.buildingsBuilt[BaseOrder.buildingVillage] > 0)
				{
					DoEventAction();
				}
			}
		}
	}
}
