using UnityEngine;

public class ButExitShipyard:ButtonGeneral{
	/// <summary>
	/// Menu 2 is the menu the shipyard was opened from.
	/// </summary>
	public override void ClickAction() {
		//return to last menu
		SeaEmpire3Menus.AddMenuToShow(2);
	}
}
