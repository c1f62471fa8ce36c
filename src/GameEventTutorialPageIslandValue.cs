/*
 * A tutorial event built directly on GameEvent that shows its page once GetShipsCount(2) is
 * positive for the current player. Unlike GameEventTutorial, it shows the page even when a later
 * page has already been viewed.
 */
using UnityEngine;


public class GameEventTutorialPageIslandValue : GameEvent
{
	int tutPage;
	
	public GameEventTutorialPageIslandValue()
	{
	}

	public override void CheckCondition()
	{
		if(!done)
		{
			if(SeaEmpire3Engine.currentPlayer.GetShipsCount(2) > 0)
			{
				DoEventAction();
			}
		}
	}

	public void SetPage(int p)
	{
		tutPage = p;
	}

	protected override void DoEventAction()
	{
		if(SeaEmpire3Engine.tutorialMaxViewed < tutPage)
		{
			SeaEmpire3Engine.tutorialMaxViewed = tutPage;
		}
			MenuTutorial mu = GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>();
			mu.SetVisiblePage(tutPage);
			SeaEmpire3Menus.AddMenuToShow(91);
			done = true;
	}
}
