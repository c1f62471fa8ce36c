/*
 * Returns to the main menu when clicked, without saving first.
 */
using UnityEngine;

public class ButExitGameEnd : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Engine.SwitchToMainMenu();
	}
}
