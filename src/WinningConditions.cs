/*
 * Collects a level's win conditions and evaluates them together to decide whether the game has
 * ended, whether the player won, and how many stars were earned. Each Add method builds one
 * WinCondition subtype, initializes it with a target number and an optional flag, tags resource,
 * building and ship kinds with an enum id, and appends it to a private list.
 * CheckWinningConditions walks that list in insertion order, fills parallel arrays of results and
 * descriptions, and sets the public flags that callers read. It also forces a loss when the
 * current player has no settled island and no way left to settle one.
 */
using System;
using System.Collections.Generic;
using Ei;

public class WinningConditions 
{
    /// <summary>
    /// Meaningful only once gameEnd is true; otherwise it keeps its last value.
    /// </summary>
    public bool playerWin;
    /// <summary>
    /// Only the constructor sets this to false, so once a check ends the game it stays ended on
    /// later checks.
    /// </summary>
    public bool gameEnd;
    /// <summary>
    /// Recomputed on every check: optional conditions met, plus one if the game has ended.
    /// </summary>
    public int starsFinished;

    /// <summary>
    /// Parallel to conditionStrings and indexed in the order conditions were added; both stay null
    /// until the first CheckWinningConditions call and are reallocated on each call. A value of 1
    /// means the condition is met.
    /// </summary>
    public int[] conditionsDone;
    public string[] conditionStrings;
    /// <summary>
    /// Insertion order sets each condition's index in the result arrays and which game-ending
    /// condition decides playerWin.
    /// </summary>
    List<WinCondition> conditions;

    public WinningConditions()
    {
        playerWin = false;
        gameEnd = false;
        conditions = new List<WinCondition>();
    }

    /// <summary>
    /// Same pattern as the other resource adders: count is the amount target, and the resource is
    /// chosen by casting the enum to int.
    /// </summary>
    public void AddResourceMoneyCondition(int count, bool opt = false)
    {
        WinConditionResources condition = new WinConditionResources();
        condition.InitCondition(count, opt);
        condition.SetResourceId((int)Enums.ResourceType.Money);
        conditions.Add(condition);
    }

    public void AddResourceWoodCondition(int count, bool opt = false)
    {
        WinConditionResources condition = new WinConditionResources();
        condition.InitCondition(count, opt);
        condition.SetResourceId((int)Enums.ResourceType.Wood);
        conditions.Add(condition);
    }

    public void AddResourceStoneCondition(int count, bool opt = false)
    {
        WinConditionResources condition = new WinConditionResources();
        condition.InitCondition(count, opt);
        condition.SetResourceId((int)Enums.ResourceType.Stone);
        conditions.Add(condition);
    }

    public void AddResourceIronCondition(int count, bool opt = false)
    {
        WinConditionResources condition = new WinConditionResources();
        condition.InitCondition(count, opt);
        condition.SetResourceId((int)Enums.ResourceType.Iron);
        conditions.Add(condition);
    }

    public void AddResourceSteelCondition(int count, bool opt = false)
    {
        WinConditionResources condition = new WinConditionResources();
        condition.InitCondition(count, opt);
        condition.SetResourceId((int)Enums.ResourceType.Steel);
        conditions.Add(condition);
    }

    /// <summary>
    /// Needs no kind id, so only the target and optional flag are set.
    /// </summary>
    public void AddTimeCondition(int count, bool opt = false)
    {
        WinConditionTimeToBeat condition = new WinConditionTimeToBeat();
        condition.InitCondition(count, opt);
        conditions.Add(condition);
    }

    public void AddBuildingVillageCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Village);
        conditions.Add(condition);
    }

    public void AddBuildingMarketplaceCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Marketplace);
        conditions.Add(condition);
    }

    public void AddBuildingShipyardCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Shipyard);
        conditions.Add(condition);
    }

    public void AddBuildingMinerCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Miner);
        conditions.Add(condition);
    }

    public void AddBuildingFoundryCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Foundry);
        conditions.Add(condition);
    }

    public void AddBuildingFortressCondition(int count, bool opt = false)
    {
        WinConditionBuilding condition = new WinConditionBuilding();
        condition.InitCondition(count, opt);
        condition.SetBuildingId((int)Enums.BuildingType.Fortress);
        conditions.Add(condition);
    }

    /// <summary>
    /// The island number travels through InitCondition's count parameter.
    /// </summary>
    public void AddBuildingFortressAtIsland(int islandNumber, bool opt = false)
    {
        WinConditionBuildFortressAtIsland condition = new WinConditionBuildFortressAtIsland();
        condition.InitCondition(islandNumber, opt);
        conditions.Add(condition);
    }

    public void AddShipCogCondition(int count, bool opt = false)
    {
        WinConditionShip condition = new WinConditionShip();
        condition.InitCondition(count, opt);
        condition.SetShipId((int)Enums.ShipType.Cog);
        conditions.Add(condition);
    }

    public void AddShipPinasseCondition(int count, bool opt = false)
    {
        WinConditionShip condition = new WinConditionShip();
        condition.InitCondition(count, opt);
        condition.SetShipId((int)Enums.ShipType.Pinasse);
        conditions.Add(condition);
    }

    public void AddShipDiplomatCondition(int count, bool opt = false)
    {
        WinConditionShip condition = new WinConditionShip();
        condition.InitCondition(count, opt);
        condition.SetShipId((int)Enums.ShipType.Diplomat);
        conditions.Add(condition);
    }

    public void AddShipWarriorCondition(int count, bool opt = false)
    {
        WinConditionShip condition = new WinConditionShip();
        condition.InitCondition(count, opt);
        condition.SetShipId((int)Enums.ShipType.Warrior);
        conditions.Add(condition);
    }

    /// <summary>
    /// Defaults to a target of one.
    /// </summary>
    public void AddCastawayCondition(int count = 1, bool opt = false)
    {
        WinConditionCastaway condition = new WinConditionCastaway();
        condition.InitCondition(count, opt);
        conditions.Add(condition);
    }

    /// <summary>
    /// The map id is passed through the same parameter other conditions use for a count; the defend
    /// and defeat adders below do the same.
    /// </summary>
    public void AddBribeIslandCondition(int mapId, bool opt = false)
    {
        WinConditionBribeIsland condition = new WinConditionBribeIsland();
        condition.InitCondition(mapId, opt);
        conditions.Add(condition);
    }

    public void AddDefendIslandCondition(int mapId, bool opt = false)
    {
        WinConditionDefendIsland condition = new WinConditionDefendIsland();
        condition.InitCondition(mapId, opt);
        conditions.Add(condition);
    }

    public void AddDefeatPlayerCondition(int mapId, bool opt = false)
    {
        WinConditionDefeatPlayer condition = new WinConditionDefeatPlayer();
        condition.InitCondition(mapId, opt);
        conditions.Add(condition);
    }

    /// <summary>
    /// Passes 0 because this condition has no numeric target.
    /// </summary>
    public void AddDefeatPiratesCondition(bool opt = false)
    {
        WinConditionPirates condition = new WinConditionPirates();
        condition.InitCondition(0, opt);
        conditions.Add(condition);
    }

    /// <summary>
    /// startCount is handed over as the condition's reference number.
    /// </summary>
    public void AddNotLooseAnyIslandCondition(int startCount, bool opt = false)
    {
        WinConditionNotLooseIsland condition = new WinConditionNotLooseIsland();
        condition.InitCondition(startCount, opt);
        conditions.Add(condition);
    }

    /// <summary>
    /// Rebuilds the result arrays and recomputes stars, then decides the end state in three stages:
    /// conditions that end the game themselves, all required objectives met, and finally the
    /// no-way-to-expand loss.
    /// </summary>
    public void CheckWinningConditions()
    {       
        // check all the winning conditions
        Boolean objectivesDone = true;

        conditionsDone = new int[conditions.Count];
        conditionStrings = new string[conditions.Count];

        int index = 0;
        starsFinished = 0;
        foreach (WinCondition condition in conditions)
        {
            conditionsDone[index] = condition.CheckDone();
            conditionStrings[index] = condition.GetDescription();
            // A condition blocks victory only if it is required, not automatic, and CheckDone
            // returned something other than 1; a required condition returning 0 leaves
            // objectivesDone false.
            if (conditionsDone[index] != 1 && !condition.ObjectiveOptional() && !condition.ObjectiveAutomatic())
                objectivesDone = false;
            // Each optional condition met adds one star even if the game has not ended.
            if (conditionsDone[index] == 1 && condition.ObjectiveOptional())
                starsFinished++;
            // If several conditions end the game, the last one in the list decides playerWin.
            if (condition.GameEnds())
            {
                   gameEnd = true;
                   playerWin = condition.PlayerWins();
                }
            index++;
        }

        // With no conditions added, objectivesDone stays true, so the first check ends the game as
        // a win.
        if (!gameEnd && objectivesDone)
        {
            gameEnd = true;
            playerWin = true;
        }

        // The ending star is added for a loss as well as a win; two optional conditions met plus a
        // game end gives 3.
        if (gameEnd)
            starsFinished++;

        // Runs last so it overrides any win set above: with no settled island and no Diplomat or
        // Warrior ship, the player loses when there is also no Pinasse or no island left to
        // settle.
        if (SeaEmpire3Engine.currentPlayer.islandsSettled == 0 && SeaEmpire3Engine.currentPlayer.shipsCount[(int)Enums.ShipType.Diplomat] == 0 && SeaEmpire3Engine.currentPlayer.shipsCount[(int)Enums.ShipType.Warrior] == 0)
        {
            if (SeaEmpire3Engine.currentPlayer.shipsCount[(int)Enums.ShipType.Pinasse] == 0 || SeaEmpire3Engine.islandsToSettle.Count == 0)
            {
                gameEnd = true;
                playerWin = false;
            }
        }
    }
}
