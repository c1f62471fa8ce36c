/*
 * Quit confirmation: accept calls Application.Quit, close requests menu 400, and on show the menu
 * fills its headline and info texts from stringsMenuExitGame entries 0 and 2.
 */
using UnityEngine;
//===================================================================
//## MENU EXIT #############################################

//--------------------------------------------------------
public class ButMenuExitAccept : ButtonGeneral {
		
	public override void ClickAction() {
		
		// Application.Quit has no effect inside the Unity editor, only in a built player.
		Application.Quit();

	}
}


//--------------------------------------------------------
public class ButMenuExitClose : ButtonGeneral {
		
	public override void ClickAction() {
		
		SeaEmpire3Menus.AddMenuToShow (400);

	}
}



//--------------------------------------------------------
public class MenuExitConfirm : MenuGeneral {

	public override void InitAfterShow() {
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuExitGame[0];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuExitGame[2];

	}
	
}
