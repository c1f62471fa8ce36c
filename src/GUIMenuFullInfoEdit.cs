/*
 * Info screen whose exit button requests menu 500; on show, the menu copies stringsMenuFullInfo
 * entries 0, 1 and 2 into its headline, welcome and info texts, each found by child name.
 */
using UnityEngine;
//===================================================================
//## MENU FULL INFO #############################################

//--------------------------------------------------------
public class ButExitFullInfo : ButtonGeneral {
		
	public override void ClickAction() {
		SeaEmpire3Menus.AddMenuToShow (500);
	}
}


//--------------------------------------------------------
public class MenuFullInfo : MenuGeneral {

	public override void InitAfterShow() {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuFullInfo[0];
		transform.FindChild("Text-Welcome").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuFullInfo[1];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuFullInfo[2];
	}
}
