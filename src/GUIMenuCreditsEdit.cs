/*
 * Credits screen: the exit button requests menu 400, and on show the menu fills its body and
 * headline, each found by child name, from stringsMenuCredits entries 0 and 1.
 */
using UnityEngine;
//===================================================================
//## MENU CREDITS #############################################

//--------------------------------------------------------
public class ButExitCredits : ButtonGeneral {
		
	public override void ClickAction() {
		
		SeaEmpire3Menus.AddMenuToShow (400);

	}
}




//--------------------------------------------------------
public class MenuCredits : MenuGeneral {
	
	public override void InitAfterShow() {
		
		transform.FindChild("Text-credits").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuCredits[0];
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuCredits[1];
	}	
}
