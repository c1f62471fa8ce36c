/*
 * Clicking queues menu 0 for display and does nothing else.
 */
using UnityEngine;

public class ButExitGameClose : ButtonGeneral
{
	public override void ClickAction() 
	{
		SeaEmpire3Menus.AddMenuToShow(0);
	}
}
