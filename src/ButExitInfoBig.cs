/*
 * Requests menu 0 on click, as the other dialog buttons do to leave.
 */
using UnityEngine;

public class ButExitInfoBig : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
