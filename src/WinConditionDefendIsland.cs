using UnityEngine;
using System;


/// <summary>
/// An automatic objective to keep the island chosen by value under the current player's control;
/// only value 7 is mapped.
/// </summary>
public class WinConditionDefendIsland : WinCondition
{
	string islName = String.Empty;
	
	public WinConditionDefendIsland()
	{
	}

	public override void InitCondition(int value, bool opt)
	{
		switch(value)
		{
			case 7:
				islName = "Silver Song";
			break;
		}
		
		base.InitCondition(value, opt);
		automatic = true;
		description = SeaEmpire3Strings.stringsObjectives[25] + islName + SeaEmpire3Strings.stringsObjectives[26];
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[25] + islName + SeaEmpire3Strings.stringsObjectives[26];
	}
	
	public override int CheckDone()
	{
		GameObject island = GameObject.Find(islName);
		if(island != null)
		{
			// Losing the island sets gameEnds and returns -1 at once. Success is reported only
			// after winConditions.gameEnd is set.
			if(SeaEmpire3Engine.currentPlayerId != island.GetComponent<IslandControl>().ownerId)
			{
				gameEnds = true;
				return -1;
			}
			if(SeaEmpire3Engine.winConditions.gameEnd)
			{
				return 1;
			}
		}
		return 0;
	}
}
