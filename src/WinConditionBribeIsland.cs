/*
 * An objective that is met while the current player owns the island chosen by value.
 */
using UnityEngine;
using System;


public class WinConditionBribeIsland : WinCondition
{
	string islName = String.Empty;
		
	public WinConditionBribeIsland()
	{
	}
	
	public override void InitCondition(int value, bool opt)
	{
		// Values 4, 8, 16, 17, 18 and 20 each pick an island name; any other value leaves the name
		// empty.
		switch(value)
		{
			case 4:
				islName = "Riccaron";
			break;
			case 8:
				islName = "Norte Ponta";
			break;
			case 16:
				islName = "Grande Pedra";
			break;
			case 17:
				islName = "Pesca";
			break;
			case 18:
				islName = "Amarelo";
			break;
			case 20:
				islName = "Emperia Nuova";
			break;
		}
		base.InitCondition(value, opt);
		description = SeaEmpire3Strings.stringsObjectives[0] + islName + SeaEmpire3Strings.stringsObjectives[1];
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[0] + islName + SeaEmpire3Strings.stringsObjectives[1];
	}
	
	/// <summary>
	/// Returns -1 when no object has that name, 0 when someone else owns it, and 1 when the current
	/// player does. Because ownership is checked on each call, the result can drop back to 0.
	/// </summary>
	public override int CheckDone()
	{
		GameObject island = GameObject.Find(islName);
		if(island != null)
		{
			if(SeaEmpire3Engine.currentPlayerId == island.GetComponent<IslandControl>().ownerId)
			{
				return 1;
			}
			return 0;
		}
		return -1;
	}
}
