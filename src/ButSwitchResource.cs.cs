using UnityEngine;

//SWITCH RESOURCE FOR BUSINESS
public class ButSwitchResource : ButtonGeneral {

	//resource type
	public int resourceId;

	//mouse exit
	private void OnMouseExit(){
		mouseOver = false;
		// Left checked after the pointer leaves.
		buttonChecked = true;
		ChangeCurrentImage();
	}
	
	//mouse over
	private void OnMouseOver(){
		// Hovering already selects this resource, as a click does.
		PressMoveAction();
	}
	
	//on click
	public override void ClickAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetResourceId(resourceId);
	}
	
	//press move
	public override void PressMoveAction(){
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().SetResourceId(resourceId);
	}
}
