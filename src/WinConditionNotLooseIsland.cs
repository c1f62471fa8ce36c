using UnityEngine;


/// <summary>
/// An automatic objective that ends the game if the current player's settled island count ever
/// drops below the highest count seen so far.
/// </summary>
public class WinConditionNotLooseIsland : WinCondition
{
	
	public WinConditionNotLooseIsland()
	{
	}

	
	public override void InitCondition(int value, bool opt)
	{
		base.InitCondition(value, opt);
		automatic = true;
		description = SeaEmpire3Strings.stringsObjectives[27];
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[27];
	}
	
	public override int CheckDone()
	{
		if(SeaEmpire3Engine.currentPlayer.islandsSettled < amount)
		{
			gameEnds = true;
			return -1;
		}
		// The floor only rises: going from 3 to 4 islands raises it to 4, so falling back to 3
		// later fails.
		amount = SeaEmpire3Engine.currentPlayer.islandsSettled;
		if(SeaEmpire3Engine.winConditions.gameEnd)
		{
			return 1;
		}
		return 0;
	}
}
