/*
 * Base timed event: InitConditionTime arms it and runs DoInitAction.
 */
using UnityEngine;


public class GameEvent
{
	protected bool done;
	protected float time;
	
	public GameEvent()
	{
	}

	/// <summary>
	/// The base action never sets done, so subclasses must set it to stop repeats.
	/// </summary>
	public virtual void CheckCondition()
	{
		if(!done) // do not repeat the event
		if(time < SeaEmpire3Engine.globalGameTime)
		{
			DoEventAction();
		}
	}
	
	public void InitConditionTime(float t)
	{
		done = false;
		time = t;
		DoInitAction();
	}
	
	protected virtual void DoEventAction()
	{
		
	}
	
	protected virtual void DoInitAction()
	{
	}
}
