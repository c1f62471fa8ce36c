/*
 * Clicking switches straight to the main menu, with no save step before it.
 */
using UnityEngine;

public class ButExitGameNoSave : ButtonGeneral
{
	public override void ClickAction() 
	{
		SeaEmpire3Engine.SwitchToMainMenu();
	}
}
