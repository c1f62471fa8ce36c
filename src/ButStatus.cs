using UnityEngine;

// open main submenu
public class ButStatusGameSubmenu:ButtonGeneral{
	public override void ClickAction() {
		//show submenu
		SeaEmpire3Menus.AddMenuToShow(92);
	}
}

// open objectives menu
public class ButStatusObjectives:ButtonGeneral{
	public override void ClickAction() {
		// Menu 90 is the objectives screen.
		SeaEmpire3Menus.AddMenuToShow(90);
	}
}

//class to control change speed of the game
public class ButStatusSpeed:ButtonGeneral{
	//the multiplier for the game's speed
	public float speed;
	
	public override void ClickAction() {
		//change game speed
		SeaEmpire3Engine.SetGameSpeed(speed);
	}
}

//opens tutorial
public class ButStatusTutorial:ButtonGeneral{
	public override void ClickAction() {
		//show menu
		SeaEmpire3Menus.AddMenuToShow(91); 
		//show last tutorial page seen
		MenuTutorial menu=GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>();
		// Limits the tutorial to pages already seen and opens at the furthest one.
		menu.allPages=false;
		menu.SetVisiblePage(SeaEmpire3Engine.tutorialMaxViewed);
	}
}
