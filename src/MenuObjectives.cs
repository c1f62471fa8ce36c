using UnityEngine;

public class MenuObjectives:MenuGeneral{
	public Texture2D imgDone;
	public Texture2D imgPending;
	public Texture2D imgFaild;
	
	/// <summary>
	/// Fills the mission title, description and up to four objective rows.
	/// </summary>
	public override void InitAfterShow(){
		//fill text with current game mission
		string text=string.Empty;
		// Game id 100 takes its text from the map info strings instead of the mission tables.
		if(SeaEmpire3Engine.currentGameId==100){
			transform.FindChild("Text-MapName").transform.GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMapInfo[0];
			text=SeaEmpire3Strings.stringsMapInfo[1];
		}else{
			transform.FindChild("Text-MapName").transform.GetComponent< GUIText >().text=SeaEmpire3Strings.textMissions[SeaEmpire3Engine.currentGameId];
			text=SeaEmpire3Strings.textDescriptions[SeaEmpire3Engine.currentGameId];
		}
		transform.FindChild("Text-MapDescription").transform.GetComponent< GUIText >().text=text;
		
		//number of lines that the text has to calculate where it must start
		int numLines=text.Split('\n').Length;
		//top position for the first icon and text
		float posY=0.5f;
		// More description lines move the first objective row lower; five or more lines keep 0.5.
		switch(numLines){
		case 1:posY=0.15f;break;
		case 2:posY=0.08f;break;
		case 3:posY=0.01f;break;
		case 4:posY=-0.06f;break;
		}
		
		//which conditions have been won(1) or lost(-1) so far
		SeaEmpire3Engine.winConditions.CheckWinningConditions();
		int[] conditionsDone=SeaEmpire3Engine.winConditions.conditionsDone;
		string[] conditionStrings=SeaEmpire3Engine.winConditions.conditionStrings;
		Transform tr;
		// There are four fixed slots; the ones without a condition are hidden.
		for(int i=0;i<4;i++){
			if(i<conditionsDone.Length){
				//icons
				tr=transform.FindChild("Objective"+i+"Icon");
				tr.gameObject.SetActive(true);
				// Rows stack vertically, each 0.07 lower.
				tr.localPosition=new Vector3(tr.localPosition.x,posY,tr.localPosition.z);
				// States: 1 done, -1 failed, anything else pending.
				if(conditionsDone[i]==1){
					tr.GetComponent<GUITexture>().texture=imgDone;
				}else if(conditionsDone[i]==-1){
					tr.GetComponent<GUITexture>().texture=imgFaild;
				}else{
					tr.GetComponent<GUITexture>().texture=imgPending;
				}
				//text
				tr=transform.FindChild("Objective"+i+"Text");
				tr.gameObject.SetActive(true);
				tr.localPosition=new Vector3(tr.localPosition.x,posY+0.03f,tr.localPosition.z);
				tr.GetComponent<GUIText>().text=conditionStrings[i];
				posY-=0.07f;
			}else{
				//if no more conditions exist set them as not visible
				transform.FindChild("Objective"+i+"Icon").gameObject.SetActive(false);
				transform.FindChild("Objective"+i+"Text").gameObject.SetActive(false);
			}//if else conditions
		}//for icons
		
		//set text at the headline
		transform.FindChild("Text-Headline").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsMapInfo[2];
	}
}
