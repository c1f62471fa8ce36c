using UnityEngine;

public class ButExitShipInfo:ButtonGeneral{
	public override void ClickAction() {
		//return to last menu
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
