using UnityEngine;


/// <summary>
/// Base for tutorial events: firing raises tutorialMaxViewed to this page if needed and opens the
/// tutorial menu at it.
/// </summary>
public class GameEventTutorial : GameEvent
{
	int tutPage;
	
	public GameEventTutorial()
	{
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
		// True only if this page is at or past the furthest page viewed. With 5 viewed, page 3 is
		// marked done without being shown.
		if(tutPage >= SeaEmpire3Engine.tutorialMaxViewed)
		{
			MenuTutorial mu = GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>();
			mu.allPages = true;
			mu.SetVisiblePage(tutPage);
			SeaEmpire3Menus.AddMenuToShow(91);
		}
		done = true;
	}
}
