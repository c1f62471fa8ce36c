/*
 * Requests menu 6 when clicked, with no other state change.
 */
using UnityEngine;

public class ButIslandMarketplace : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Menus.AddMenuToShow(6);
	}
}
