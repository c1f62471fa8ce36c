/*
 * An objective whose check depends on the map. On map 3 it is met once an object named MEGA Golden
 * island exists. On maps 10, 11 and 14 it is met once no object named Castaway remains. Every
 * other map returns -1.
 */
using UnityEngine;


public class WinConditionCastaway : WinCondition
{
	public WinConditionCastaway()
	{
	}
	
	public override void InitCondition(int value, bool opt)
	{
		base.InitCondition(value, opt);
		amount = value;
		// An amount of 1 selects objective string 20; any other value selects string 21.
		if(amount == 1)
		{
			description = SeaEmpire3Strings.stringsObjectives[20];
			return;
		}
		description = SeaEmpire3Strings.stringsObjectives[21];
	}
	
	public override void UpdateText()
	{
		if(amount == 1)
		{
			description = SeaEmpire3Strings.stringsObjectives[20];
			return;
		}
		description = SeaEmpire3Strings.stringsObjectives[21];
	}
	
	public override int CheckDone()
	{
		if(SeaEmpire3Engine.currentGameId == 3)
		{
			GameObject goldenIsland = GameObject.Find("MEGA Golden island");
			if(goldenIsland != null)
			{
				return 1;
			}
			return 0;
		}
		if(SeaEmpire3Engine.currentGameId == 10 || SeaEmpire3Engine.currentGameId == 11 || SeaEmpire3Engine.currentGameId == 14)
		{
			GameObject castaway = GameObject.Find("Castaway");
			if(castaway == null)
			{
				return 1;
			}
			return 0;
		}
		return -1;
	}
}
