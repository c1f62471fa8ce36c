/*
 * Requests menu 4 when clicked, with no other state change.
 */
using UnityEngine;

public class ButIslandShipyard : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Menus.AddMenuToShow(4);
	}
}
