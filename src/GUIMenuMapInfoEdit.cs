/*
 * Mission briefing shown before a game starts. MenuMapInfo fills the map name, description and up
 * to four objective rows from selectedMapId, which the campaign accept button sets. Accepting
 * copies that id into currentGameId and loads the Game scene.
 */
using UnityEngine;
//===================================================================
//## MENU MAP INFO #############################################

//--------------------------------------------------------
public class ButAcceptMapInfo : ButtonGeneral {
		
	public override void ClickAction() {
		
		SeaEmpire3Engine.currentGameId = GameObject.Find("GUI-MAP-INFO").GetComponent<MenuMapInfo>().selectedMapId;
		Application.LoadLevel("Game");
		
	}
}




//--------------------------------------------------------
public class ButExitMapInfo : ButtonGeneral {
		
	public override void ClickAction() {
			SeaEmpire3Menus.AddMenuToShow(500);
		
	}
}


//--------------------------------------------------------
public class MenuMapInfo : MenuGeneral {
	
	public int selectedMapId = -1;
	
	public override void InitAfterShow() {
		
		string description = string.Empty;
		
		// Id 100 marks a random map: only the name is set, the description stays empty, and no
		// campaign winning conditions are initialised before the check below.
		if ( SeaEmpire3Engine.currentGameId == 100 ) {
			transform.FindChild("Text-MapName").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMapInfo[0];

		} else {
			transform.FindChild("Text-MapName").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.textMissions[selectedMapId];
			description = SeaEmpire3Strings.textDescriptions[selectedMapId];		
			transform.FindChild("Text-MapDescription").transform.GetComponent<GUIText>().text = description;
			GameObject.Find("Engine").GetComponent<GameInitMapsCampaign>().InitWinningConditions(selectedMapId);
			
		}
		
		SeaEmpire3Engine.winConditions.CheckWinningConditions();
			
		// The more description lines, the lower the objectives start: one line, which includes an
		// empty description since Split returns one element, puts the first row at 0.15, four
		// lines at -0.06, and five or more keep 0.5.
		int lines = description.Split(new char []{'\n'}).Length;

		float pos = 0.5f;

		switch (lines) {
			case 1:
				pos = 0.15f;
				break;
			case 2:
				pos = 0.08f;
				break;
			case 3:
				pos = 0.01f;
				break;
			case 4:
				pos = -0.06f;
				break;
		}
		
		int[] conditionsDone = SeaEmpire3Engine.winConditions.conditionsDone;
		string [] conditionStrings = SeaEmpire3Engine.winConditions.conditionStrings;
		
		// Each shown row sits 0.07 below the one before, with its text 0.03 above its icon, so
		// after a two-line description the icons land at 0.08 and 0.01; conditionStrings needs at
		// least as many entries as conditionsDone.
		for (int i=0;i<4;i++){
			if (i < conditionsDone.Length) {
				
				{ //set icons
					Transform transf = transform.FindChild("Objective"+i+"Icon");
					transf.gameObject.SetActive(true);
					transf.localPosition = new Vector3(transf.localPosition.x, pos, transf.localPosition.z);
				}

				{ //set text
					Transform transf = transform.FindChild("Objective"+i+"Text");
					transf.gameObject.SetActive(true);
					transf.localPosition = new Vector3(transf.localPosition.x, pos+0.03f, transf.localPosition.z);
					transf.GetComponent<GUIText>().text = conditionStrings[i];
				}		
				
				pos-= 0.07f;
			} else {
				transform.FindChild("Objective"+i+"Icon").gameObject.SetActive(false);
				transform.FindChild("Objective"+i+"Text").gameObject.SetActive(false);
		}
		}
		
		GetComponent<Animation>().Play();
		
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMapInfo[2];
	}
	
}
