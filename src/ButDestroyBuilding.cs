/*
 * Clicking only queues menu 62 for display; nothing is destroyed here.
 */
using UnityEngine;

public class ButDestroyBuilding : ButtonGeneral
{
	
	public override void ClickAction() 
	{
		SeaEmpire3Menus.AddMenuToShow(62);
	}
}
