/*
 * Clicking queues menu 2 for display through the shared menu controller.
 */
using UnityEngine;

public class ButExitBuildings : ButtonGeneral
{
	
	public override void ClickAction() 
	{
		SeaEmpire3Menus.AddMenuToShow(2);
	}
}
