/*
 * Builds the game-end screen when it is shown. It records campaign progress on a win and picks the
 * headline and sound from the result. It then writes the map name and description and lays out up
 * to four objective rows, each with a done or failed icon. The rows are stacked downward from a
 * start height chosen by how many lines the description has.
 */
using UnityEngine;

public class MenuGameEnd : MenuGeneral
{	
	/// <summary>
	/// Icons for objectives whose done flag is 1, and for every other flag value.
	/// </summary>
	public Texture2D imgDone, imgFaild;

	/**
	 * Checks the winning conditions, then inits the texts and the list of win conditions with their state
	 */
	public override void InitAfterShow()
	{
		SeaEmpire3Engine.winConditions.CheckWinningConditions();

		SeaEmpire3Engine.Audio.StopMusic();
		
		if(SeaEmpire3Engine.winConditions.playerWin)
		{
			// Progress is stored only for ids 0 to 24, which index campaignMapsWon; other ids,
			// such as 100, skip both updates and the save.
			if(SeaEmpire3Engine.currentGameId >= 0 && SeaEmpire3Engine.currentGameId < 25)
			{
				// Unlocks the next map: winning map 5 with a maximum of 5 or below sets it to 6,
				// while replaying an earlier map leaves it unchanged.
				if(SeaEmpire3Engine.currentGameId >= SeaEmpire3Engine.campaignMaxMapPlayed)
					SeaEmpire3Engine.campaignMaxMapPlayed = SeaEmpire3Engine.currentGameId + 1;
				// Keeps the best star count per map, so a weaker replay never lowers it.
				if(SeaEmpire3Engine.winConditions.starsFinished > SeaEmpire3Engine.campaignMapsWon[SeaEmpire3Engine.currentGameId])
					SeaEmpire3Engine.campaignMapsWon[SeaEmpire3Engine.currentGameId] = SeaEmpire3Engine.winConditions.starsFinished;
				
				SeaEmpire3Engine.SaveSE3Variables();
			}
			
			transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuGameEnd[0];
			SeaEmpire3Engine.Audio.PlayWinGameEnd();
		}
		else
		{
			transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuGameEnd[1];
			SeaEmpire3Engine.Audio.PlayLostGameEnd();	
		}

		// show text of reason to win or lose
		string missionText=string.Empty;
		// Id 100 takes its name and description from the map info strings; every other id indexes
		// the mission tables directly.
		if(SeaEmpire3Engine.currentGameId == 100)
		{
			transform.FindChild("Text-MapName").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMapInfo[0];
			missionText = SeaEmpire3Strings.stringsMapInfo[1];
		}
		else
		{
			transform.FindChild("Text-MapName").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.textMissions[SeaEmpire3Engine.currentGameId];
			missionText = SeaEmpire3Strings.textDescriptions[SeaEmpire3Engine.currentGameId];	
		}
		
		transform.FindChild("Text-MapDescription").transform.GetComponent<GUIText>().text = missionText;
		
		// Line count picks the start height: a 2-line description starts rows at 0.08, and five or
		// more lines keep the default 0.5.
		int lines = missionText.Split('\n').Length;
		float posMap = 0.5f;
		switch(lines)
		{
		case 1: posMap = 0.15f; break;
		case 2: posMap = 0.08f; break;
		case 3: posMap = 0.01f; break;
		case 4: posMap = -0.06f; break;	
		}
		
		// win conditions
		int[] conditionsDone = SeaEmpire3Engine.winConditions.conditionsDone;
		string[] conditionStrings = SeaEmpire3Engine.winConditions.conditionStrings;
		
		// Rows 0 to 3 are filled in order; conditions past the fourth are not shown, and rows
		// without a condition are hidden.
		for(int i=0; i<4; i++)
		{
			if(i < conditionsDone.Length)
			{
				Transform objT = transform.FindChild("Objective"+i+"Icon");
				objT.gameObject.SetActive(true);
				objT.localPosition = new Vector3(objT.localPosition.x, posMap, objT.localPosition.z);
				if(conditionsDone[i] == 1)
					objT.GetComponent<GUITexture>().texture = imgDone;
				else
					objT.GetComponent<GUITexture>().texture = imgFaild;
				
				objT = transform.FindChild("Objective"+i+"Text");
				objT.gameObject.SetActive(true);
				// The text sits 0.03 above its icon in the same row.
				objT.localPosition = new Vector3(objT.localPosition.x, posMap + 0.03f, objT.localPosition.z);
				objT.GetComponent<GUIText>().text = conditionStrings[i];
				
				// Each row steps down 0.07, so with a 1-line description the rows sit at 0.15,
				// 0.08, 0.01 and -0.06.
				posMap -= 0.07f;
			}
			else
			{
				transform.FindChild("Objective"+i+"Icon").transform.gameObject.SetActive(false);
				transform.FindChild("Objective"+i+"Text").transform.gameObject.SetActive(false);
			}
		}
	}
}
