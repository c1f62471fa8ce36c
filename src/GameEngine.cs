/*
 * Sets up a game session and drives it each frame. On start it keeps the screen awake, loads the
 * full-version flag and audio manager, and runs one initializer chosen by currentGameId: 100
 * random, 99 saved, 0 to 24 campaign. Each initializer is followed by an advert attempt; any other
 * id gets no initializer. Update handles pending clicks, advances the scaled game time and the
 * engine only while speedMultiplier is nonzero, then tries to show menus.
 */
using UnityEngine;
using System;

public class GameEngine : MonoBehaviour {
	
	
	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		SeaEmpire3Engine.fullVersion = PlayerPrefs.GetInt("FullVersion",0);
		SeaEmpire3Engine.Audio = GameObject.Find("GameEngine").GetComponent<AudioManager>();
		GameObject engine = GameObject.Find("GameEngine");
		if(SeaEmpire3Engine.currentGameId == 100) // Random Game
		{
			engine.GetComponent<GameInitRandom>().InitGame();
			SeaEmpire3Engine.ShowAdvertIfPossible();
			return;
		}
		if(SeaEmpire3Engine.currentGameId == 99) // Saved Game
		{
			engine.GetComponent<GameInitLoad>().InitGame();
			SeaEmpire3Engine.ShowAdvertIfPossible();
			return;
		}
		if(SeaEmpire3Engine.currentGameId >= 0 && SeaEmpire3Engine.currentGameId < 25)  // Campaign Maps
		{
			engine.GetComponent<GameInitMapsCampaign>().InitGame();
			SeaEmpire3Engine.ShowAdvertIfPossible();
			return;
		}
	}
	
	
	void Update ()
	{
		SeaEmpire3Menus.ContinueClick();
		
		if(SeaEmpire3Engine.speedMultiplier != 0) // if not paused
		{
			SeaEmpire3Engine.globalGameTime += Time.deltaTime * SeaEmpire3Engine.speedMultiplier;
			
			SeaEmpire3Engine.UpdateEngine();
		}
		SeaEmpire3Menus.TryToShowMenu();
	}
	
	
	/// <summary>
	/// Saves the game when the message string is exactly GAMEPAUSED.
	/// </summary>
	public void JavaMessage(string message)
	{
		if(message == "GAMEPAUSED")
		{
			SeaEmpire3Engine.SaveGame();
		}
	}
}
