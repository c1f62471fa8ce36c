using UnityEngine;

//ACCEPT BUSINESS OF MARKETPLACE
public class ButAcceptSell : ButtonGeneral {

	//on click
	public override void ClickAction(){
		// The marketplace menu is looked up by object name on every click.
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().AcceptBusiness();
	}
}
