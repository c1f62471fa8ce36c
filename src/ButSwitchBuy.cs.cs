using UnityEngine;

//SWITCH BUSINESS TO BUY
public class ButSwitchBuy : ButtonGeneral {

	//mouse exit
	private void OnMouseExit(){
		mouseOver = false;
		// The button is left in its checked image on mouse exit.
		buttonChecked = true;
		ChangeCurrentImage();
	}

	//mouse over
	private void OnMouseOver(){
		// Merely hovering switches the deal to buying, as a click does.
		PressMoveAction();
	}

	//on click
	public override void ClickAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetSell(false);
	}
	
	//press move
	public override void PressMoveAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetSell(false);
	}
}
