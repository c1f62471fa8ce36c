using UnityEngine;

//SWITCH BUSINESS TO SELL
public class ButSwitchSell : ButtonGeneral {
	
	//mouse exit
	private void OnMouseExit(){
		mouseOver = false;
		// Kept in its checked image after the pointer leaves.
		buttonChecked = true;
		ChangeCurrentImage();
	}
	
	//mouse over
	private void OnMouseOver(){
		// Hovering already switches the deal to selling, as a click does.
		PressMoveAction();
	}
	
	//on click
	public override void ClickAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetSell(true);
	}
	
	//press move
	public override void PressMoveAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetSell(true);
	}
}
