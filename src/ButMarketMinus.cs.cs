using UnityEngine;

//DECREASE RESOURCE FOR BUSINESS
public class ButMarketMinus : ButtonGeneral {

	//on click
	public override void ClickAction(){
		// Removes one unit from the deal amount.
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().RemoveOneResource();		
	}
}
