/*
 * A one-time event that fires when player 2 owns the island named Norte Ponta; it loads small-info
 * texts 21 and 22 and queues menu 66.
 */
using UnityEngine;


public class GameEventMap10 : GameEvent
{
	IslandControl islCtrl;
	
	public GameEventMap10()
	{
	}

	public override void CheckCondition()
	{
		// A successful lookup only caches the island; ownership is first checked on the next call.
		if(islCtrl == null)
		{
			GameObject isl = GameObject.Find("Norte Ponta");
			if(isl != null)
				islCtrl = isl.GetComponent<IslandControl>();
		}
		else
		for(int i = 0; i < 1; i++)
		{
			if(!done)
			{
				if(islCtrl.ownerId == 2)
				{
					DoEventAction();
				}
			}
		}
	}
	
	protected override void DoEventAction()
	{
		done = true;
		MenuInfoSmall mu = GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuInfoSmall>();
		mu.SetTexts(SeaEmpire3Strings.stringsMenuInfoSmall[21],SeaEmpire3Strings.stringsMenuInfoSmall[22]);
		SeaEmpire3Menus.AddMenuToShow(66);
	}
}
