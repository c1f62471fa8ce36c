using UnityEngine;


/// <summary>
/// A tutorial event built directly on GameEvent that shows its page once the current player owns a
/// shipyard. Unlike GameEventTutorial, it shows the page even when a later page has already been
/// viewed.
/// </summary>
public class GameEventTutorialPageWarrior : GameEvent
{
	int tutPage;
	
	public GameEventTutorialPageWarrior()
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
