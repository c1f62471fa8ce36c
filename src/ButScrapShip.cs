using UnityEngine;

public class ButScrapShip:ButtonGeneral{
	/// <summary>
	/// Menu 61 handles scrapping the ship.
	/// </summary>
	public override void ClickAction() {
		//show menu in charge of scrapping ship
		SeaEmpire3Menus.AddMenuToShow(61);
	}
}
