using UnityEngine;

//MENU 5 (PIRATE ISLAND)
public class MenuIslandPirates : MenuGeneral {
	
	public GUIStyle font;
	
	//init after show instead of awake
	public override void InitAfterShow () {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[20];
		transform.FindChild("Text-Production").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[21];
		transform.FindChild("Text-Fight").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[22];
		
		//island name
		IslandControl currentIslandControl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		ShipControl currentShipControl = SeaEmpire3Engine.currentPlayer.shipToFollow;
		
		Transform textIslandName = transform.FindChild("Text-IslandName").transform;
		textIslandName.GetComponent<GUIText>().text = currentIslandControl.islandName;
		
		//resources
		string txt;
		float offsetPos=-0.32f;
		// Growth is shown times four next to the truncated stock.
		offsetPos=-0.32f;
		for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
			if(currentIslandControl.resourcesGrow[r]!=0){
				textIslandName = transform.FindChild("Res"+r+"Text");
				textIslandName.gameObject.SetActive(true);
				txt = ""+(int)currentIslandControl.resources[r] + " (+"+currentIslandControl.resourcesGrow[r]*4.0f+"/"+SeaEmpire3Strings.stringsMenuIslandInfo[4]+")";
				textIslandName.GetComponent<GUIText>().text = txt;
				textIslandName.localPosition = new Vector3(offsetPos, textIslandName.localPosition.y, textIslandName.localPosition.z);
				Vector2 vResource = font.CalcSize(new GUIContent(txt));
				offsetPos += ((vResource.x/vResource.y) * 0.038f) + 0.03f;

				textIslandName = transform.FindChild("Res"+r+"Icon");
				textIslandName.gameObject.SetActive(true);
				textIslandName.localPosition = new Vector3(offsetPos, textIslandName.localPosition.y, textIslandName.localPosition.z);
				offsetPos += 0.05f;
			}else{
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
			}
		}
		
		//send warrior button
		if(currentShipControl!=null && currentShipControl.type==3){
			transform.FindChild("Button-WarriorSend").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-WarriorSend").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
	}
}
