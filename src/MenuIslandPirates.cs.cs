/*
 * Fills the panel for a pirate island (per its heading comment). It writes the headline,
 * production and fight labels, and shows the stored island name. It lays out stored amounts and
 * growth for each growing resource from left to right, then enables the warrior-send button only
 * for a followed ship of type 3.
 */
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
		
		Transform tr = transform.FindChild("Text-IslandName").transform;
		tr.GetComponent<GUIText>().text = currentIslandControl.islandName;
		
		//resources
		string txt;
		// The cursor starts at -0.32. Each text advances it by width/height*0.038+0.03 and each
		// icon by 0.05, so a text measured at 80x20 moves it to -0.32+0.152+0.03=-0.138.
		float offsetPos=-0.32f;
		offsetPos=-0.32f;
		for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
			// Zero-growth resources are hidden without advancing the cursor. The text shows the
			// truncated amount and growth times 4, e.g. amount 12.9 and growth 1 give "12 (+4/"
			// followed by the label at index 4.
			if(currentIslandControl.resourcesGrow[r]!=0){
				tr = transform.FindChild("Res"+r+"Text");
				tr.gameObject.SetActive(true);
				txt = ""+(int)currentIslandControl.resources[r] + " (+"+currentIslandControl.resourcesGrow[r]*4.0f+"/"+SeaEmpire3Strings.stringsMenuIslandInfo[4]+")";
				tr.GetComponent<GUIText>().text = txt;
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				Vector2 vResource = font.CalcSize(new GUIContent(txt));
				offsetPos += ((vResource.x/vResource.y) * 0.038f) + 0.03f;

				tr = transform.FindChild("Res"+r+"Icon");
				tr.gameObject.SetActive(true);
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				offsetPos += 0.05f;
			}else{
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
			}
		}
		
		//send warrior button
		if(currentShipControl!=null && currentShipControl.type==3){
			// The null check runs first, so a missing ship disables the button without reading
			// .type.
			transform.FindChild("Button-WarriorSend").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-WarriorSend").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
	}
}
