/*
 * Base for scenario objectives: InitCondition sets the target amount and the optional flag and
 * clears the outcome flags. Subclasses override CheckDone and UpdateText.
 */
using UnityEngine;
using System;

public class WinCondition
{
	protected int amount;
	protected bool optional;
	protected bool automatic;
	protected bool gameEnds;
	protected bool playerWins;
	protected string description;
	
	public WinCondition()
	{
	}

	public virtual void InitCondition(int value, bool opt)
	{
		optional = opt;
		automatic = false;
		gameEnds = false;
		playerWins = false;
		amount = value;
		description = String.Empty;
	}
	
	public virtual void UpdateText()
	{
	}
	
	/// <summary>
	/// Subclasses return 1 when met, 0 while pending, and -1 when failed or not applicable.
	/// </summary>
	public virtual int CheckDone()
	{
		return(0);
	}
	
	public bool GameEnds()
	{
		return gameEnds;
	}
	
	public bool PlayerWins()
	{
		return playerWins;
	}
	
	public bool ObjectiveOptional()
	{
		return optional;
	}
	
	public bool ObjectiveAutomatic()
	{
		return automatic;
	}
	
	public void SetObjectiveOptional(bool b)
	{
		optional = b;
	}

	/// <summary>
	/// Refreshes the text first; for optional objectives, objective string 51 is appended.
	/// </summary>
	public string GetDescription()
	{
		UpdateText();
		if(optional)
			return description + SeaEmpire3Strings.stringsObjectives[51];
		return description;
	}
}
