/*
 * An objective to own at least amount buildings of one type across all of the current player's
 * islands.
 */
using UnityEngine;


public class WinConditionBuilding : WinCondition
{
	int buildingId;
	
	public WinConditionBuilding()
	{
	}
	
	/// <summary>
	/// Must run after InitCondition, because the text depends on amount.
	/// </summary>
	public void SetBuildingId(int buildId)
	{
		buildingId = buildId;
		if(amount > 1)
		{
			// Building names come in pairs starting at index 8: the even entry follows a count
			// above one, and the odd entry is used for a single building. For example, building 3
			// uses string 14 or 15.
			description = SeaEmpire3Strings.stringsObjectives[4] + amount +
			SeaEmpire3Strings.stringsObjectives[8+buildingId*2] + 
			SeaEmpire3Strings.stringsObjectives[5];
			return;
		}
		else
		{
			description = SeaEmpire3Strings.stringsObjectives[6] + 
			SeaEmpire3Strings.stringsObjectives[9+buildingId*2] + 
			SeaEmpire3Strings.stringsObjectives[7];
			
		}
	}
	
	public override void UpdateText()
	{
		if(amount > 1)
		{
			description = SeaEmpire3Strings.stringsObjectives[4] + amount +
			SeaEmpire3Strings.stringsObjectives[8+buildingId*2] + 
			SeaEmpire3Strings.stringsObjectives[5];
			return;
		}
		else
		{
			description = SeaEmpire3Strings.stringsObjectives[6] + 
			SeaEmpire3Strings.stringsObjectives[9+buildingId*2] + 
			SeaEmpire3Strings.stringsObjectives[7];
		}
	}
	
	public override int CheckDone()
	{
		if(SeaEmpire3Engine.currentPlayer.GetBuildingsCount(buildingId) >= amount)
		{
			return 1;
		}
		return 0;
	}
}
