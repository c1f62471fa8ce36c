/*
 * Saves the game and then returns to the main menu, in that order.
 */
using UnityEngine;

public class ButExitGameSave : ButtonGeneral
{
	public override void ClickAction()
	{
		SeaEmpire3Engine.SaveGame();	
		SeaEmpire3Engine.SwitchToMainMenu();
	}
}
