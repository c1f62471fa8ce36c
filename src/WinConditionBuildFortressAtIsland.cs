/*
 * An objective that is met when the current player owns the chosen island and it has at least one
 * fortress.
 */
using UnityEngine;


public class WinConditionBuildFortressAtIsland : WinCondition
{
	string islName;
	IslandControl isl;
	
	public WinConditionBuildFortressAtIsland()
	{
	}
	
	public override void InitCondition(int value, bool opt)
	{
		base.InitCondition(value, opt);
		// Value 1, 2 or 3 picks the island; any other value leaves islName unset.
		switch(value)
		{
			case 1:
				islName = "Cerveja Lago";
			break;
			case 2:
				islName = "Mar de Ouro";
			break;
			case 3:
				islName = "Condenar";
			break;
		}
		description = SeaEmpire3Strings.stringsObjectives[2] + islName + SeaEmpire3Strings.stringsObjectives[3];
		// The island is resolved only here, so it must already be in the scene; otherwise
		// CheckDone stays 0.
		GameObject island = GameObject.Find(islName);
		if(island != null)
		{
			isl = island.GetComponent<IslandControl>();
		}
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[2] + islName + SeaEmpire3Strings.stringsObjectives[3];
	}
	
	public override int CheckDone()
	{
		if(isl != null)
		if(isl.ownerId == SeaEmpire3Engine.currentPlayerId)
		if(isl.buildingsBuilt[BaseOrder.buildingFortress] > 0)
			{
				return 1;
			}
		return 0;
	}
}
