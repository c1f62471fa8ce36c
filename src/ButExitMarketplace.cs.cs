using UnityEngine;

//EXIT MARKETPLACE
public class ButExitMarketplace : ButtonGeneral {

	//on click
	public override void ClickAction(){
		// Leaving the marketplace queues menu 2.
		SeaEmpire3Menus.AddMenuToShow(2);
	}
}
