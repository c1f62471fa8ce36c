/*
 * An objective that is met when the rival chosen by value has no settled islands left.
 */
using UnityEngine;


public class WinConditionDefeatPlayer : WinCondition
{
	string playerName;
	int playerId;
	
	public WinConditionDefeatPlayer()
	{
	}

	public override void InitCondition(int value, bool opt)
	{
		base.InitCondition(value, opt);
		playerName = "Player";
		// Values 9, 10, 20, 22 and 23 target player 2; values 15 and 24 target player 3. Other
		// values keep the name Player and playerId 0.
		switch(value)
		{
			case 20:
			case 22:
			case 23:
			case 9:
			case 10:
				playerName = SeaEmpire3Strings.stringsObjectives[23];
				playerId = 2;
			break;
			case 15:
			case 24:
				playerName = SeaEmpire3Strings.stringsObjectives[24];
				playerId = 3;
			break;
		}
		description = SeaEmpire3Strings.stringsObjectives[22] + playerName;
	}
	
	public override void UpdateText()
	{
		description = SeaEmpire3Strings.stringsObjectives[22] + playerName;
	}
	
	public override int CheckDone()
	{
		// Returns 0 when no object named Player_ with that id exists, so a missing rival never
		// counts as defeated.
		GameObject player = GameObject.Find("Player_" + playerId);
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
