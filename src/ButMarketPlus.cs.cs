using UnityEngine;

//INCREASE RESOURE FOR BUSINESS
public class ButMarketPlus : ButtonGeneral {

	//on click
	public override void ClickAction(){
		// Adds one unit to the deal amount.
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().AddOneResource();
	}
}
