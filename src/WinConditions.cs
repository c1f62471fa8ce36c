/*
 * Defines concrete win objectives on top of WinCondition. Each one builds its description from
 * indexed entries in SeaEmpire3Strings.stringsObjectives and reports progress through CheckDone: 1
 * when met, 0 when not yet met, and for the time limit -1 when failed. UpdateText rebuilds the
 * same text that setup built. The resource and ship conditions embed the inherited amount when
 * their Set method runs, so amount must be set first. The time and village conditions take their
 * value in InitCondition.
 */
using UnityEngine;

public class WinConditionResources: WinCondition
{
	private int resourceId;
	
	public WinConditionResources()
	{
	}
	
	/// <summary>
	/// A resource id that matches no case leaves description as it was.
	/// </summary>
	public void SetResourceId(int resId)
	{
		resourceId = resId;
		switch(resourceId)
		{
		// All resources share prefix entry 29 and differ only in their suffix entry, from 30 to
		// 34.
		case BaseOrder.resGold:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[30];
			break;
			
		case BaseOrder.resForests:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[31];
			break;
			
		case BaseOrder.resStone:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[32];
			break;
			
		case BaseOrder.resIron:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[33];
			break;
			
		case BaseOrder.resPlates:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[34];
			break;
		}
	}
	
	public override void UpdateText()
	{
		switch(resourceId)
		{
		case BaseOrder.resGold:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[30];
			break;
			
		case BaseOrder.resForests:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[31];
			break;
			
		case BaseOrder.resStone:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[32];
			break;
			
		case BaseOrder.resIron:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[33];
			break;
			
		case BaseOrder.resPlates:
			description =  SeaEmpire3Strings.stringsObjectives[29] + amount + SeaEmpire3Strings.stringsObjectives[34];
			break;
		}
	}
	
	public override int CheckDone()
	{
		// The resources array is indexed by resourceId. For example, a stock of 500 against an
		// amount of 400 returns 1.
		if(SeaEmpire3Engine.currentPlayer.resources[resourceId] >= amount)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
};

public class WinConditionShip: WinCondition
{
	private int shipId;
	
	public WinConditionShip()
	{
	}
	
	public void SetShipId( int shpId)
	{
		shipId = shpId;
		// Each ship type owns two consecutive strings, chosen by count. For shipId 2, an amount of
		// 3 uses entry 41 and an amount of 1 uses entry 42.
		if( amount > 1)
		{
			description =  SeaEmpire3Strings.stringsObjectives[35] + amount + SeaEmpire3Strings.stringsObjectives[37 + shipId*2 ] + SeaEmpire3Strings.stringsObjectives[36];
		}
		else
		{
			description =  SeaEmpire3Strings.stringsObjectives[35] + amount + SeaEmpire3Strings.stringsObjectives[38 + shipId*2 ] + SeaEmpire3Strings.stringsObjectives[36];
		}
	}
	
	public override void UpdateText()
	{
		if( amount > 1)
		{
			description =  SeaEmpire3Strings.stringsObjectives[35] + amount + SeaEmpire3Strings.stringsObjectives[37 + shipId*2 ] + SeaEmpire3Strings.stringsObjectives[36];
		}
		else
		{
			description =  SeaEmpire3Strings.stringsObjectives[35] + amount + SeaEmpire3Strings.stringsObjectives[38 + shipId*2 ] + SeaEmpire3Strings.stringsObjectives[36];
		}
	}
	
	public override int CheckDone()
	{
		// Counts the current player's ships of this type and passes once the count reaches amount.
		if(SeaEmpire3Engine.currentPlayer.GetShipsCount( shipId) >= amount)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
};


public class WinConditionTimeToBeat: WinCondition
{
	private int days;
	
	public WinConditionTimeToBeat()
	{
	}
	
	override public void InitCondition( int value, bool opt)
	{
		days = value;
		
		// amount is read only after the base call, which supplies it, and is then copied to
		// SeaEmpire3Engine.currentGameTimeToBeat.
		base.InitCondition( value, opt);
		description =  SeaEmpire3Strings.stringsObjectives[45] + days +  SeaEmpire3Strings.stringsObjectives[46];
		SeaEmpire3Engine.currentGameTimeToBeat = amount;
	}
	
	public override void UpdateText()
	{
		description =  SeaEmpire3Strings.stringsObjectives[45] + days +  SeaEmpire3Strings.stringsObjectives[46];
	}
	
	public override int CheckDone()
	{
		// Passing the deadline fails the objective whatever the game state. With amount 30, day 31
		// returns -1 even after a win. Up to the deadline, it returns 0 while play goes on, 1 if
		// the game ended in a win, and -1 if it ended in a loss.
		if( SeaEmpire3Engine.GetGameDay() <= amount)
		{
			if( SeaEmpire3Engine.winConditions.gameEnd == true)
			{
				if( SeaEmpire3Engine.winConditions.playerWin == true)
				{
					return 1;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return 0;
			}
		}
		else
		{
			return -1;
		}
	}
};

public class WinConditionVillages: WinCondition
{
	private int villagesCount;
	
	public WinConditionVillages()
	{
	}
	
	override public void InitCondition( int value, bool opt)
	{
		villagesCount = value;
		
		base.InitCondition( value, opt);
		
		// A count below 2 uses the singular pair of entries 47/48, and larger counts use 49/50.
		if( villagesCount < 2)
		{
			description =  SeaEmpire3Strings.stringsObjectives[47] + villagesCount +  SeaEmpire3Strings.stringsObjectives[48];
		}
		else
		{
			description =  SeaEmpire3Strings.stringsObjectives[49] + villagesCount +  SeaEmpire3Strings.stringsObjectives[50];
		}
	}
	
	public override void UpdateText()
	{
		if( villagesCount < 2)
		{
			description =  SeaEmpire3Strings.stringsObjectives[47] + villagesCount +  SeaEmpire3Strings.stringsObjectives[48];
		}
		else
		{
			description =  SeaEmpire3Strings.stringsObjectives[49] + villagesCount +  SeaEmpire3Strings.stringsObjectives[50];
		}
	}
	
	public override int CheckDone()
	{
		GameObject[] islands = GameObject.FindGameObjectsWithTag( "Island");
		int[] islandCountPerOwner = new int[ SeaEmpire3Engine.playersCount];
		for( int i = 0; i < islandCountPerOwner.Length; i++)
		{
			islandCountPerOwner[i] = 0;
		}
		
		int villages = 0;
		foreach( GameObject isl in islands)
		{
			IslandControl islC = isl.transform.GetComponent< IslandControl>();
			// Owner ids outside 0 to playersCount-1, such as -1, are not counted for anyone.
			if( islC.ownerId >= 0 && islC.ownerId < SeaEmpire3Engine.playersCount)
			{
				islandCountPerOwner[ islC.ownerId] ++;
			}
			
			// Only islands with a type below 10 add to the village total that a player must match.
			if( islC.islandType < 10)
			{
				villages ++;
			}
		}
		
		for( int i = 0; i < islandCountPerOwner.Length; i++)
		{
			// The first player whose island count equals the village total ends the game. For
			// example, with 4 villages, if player 1 owns 4, playerWins is true only when player 1
			// is the current player. If the total is 0, the first owner with no islands already
			// matches.
			if( islandCountPerOwner[i] == villages)
			{
				gameEnds = true;
				if( i == SeaEmpire3Engine.currentPlayerId)
				{
					playerWins =  true;
				}
				else
				{
					playerWins =  false;
				}
				
				return 1;
			}
		}
		return 0;
	}
};
