/*
 * An objective that is met when Player_10 exists and has no settled islands. A missing object or
 * component keeps the result at 0.
 */
using UnityEngine;


public class WinConditionPirates : WinCondition
{
	
	public WinConditionPirates()
	{
	}

	public override void InitCondition(int value, bool opt)
	{
		base.InitCondition(value, opt);
		description = SeaEmpire3Strings.stringsObjectives[28];
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[28];
	}
	
	public override int CheckDone()
	{
		GameObject player = GameObject.Find("Player_10");
		if(player != null)
		{
			PlayerControl tmpPlayer = player.GetComponent<PlayerControl>();
			if(tmpPlayer != null)
			if(tmpPlayer.islandsSettled == 0)
				return 1;
		}
		return 0;
	}
}
