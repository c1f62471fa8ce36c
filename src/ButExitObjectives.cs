using UnityEngine;

public class ButExitObjectives:ButtonGeneral{
	/// <summary>
	/// Menu 0 closes the current menu.
	/// </summary>
	public override void ClickAction() {
		//return to last menu
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
