/*
 * Requests menu 5 when clicked, with no other state change.
 */
using UnityEngine;

public class ButIslandBuildings : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Menus.AddMenuToShow(5);
	}
}
