/*
 * Fills the panel for a discovered but unsettled island (per its heading comment). With
 * hiddenResources it shows placeholder texts, hides every other resource slot and swaps the two
 * send-ship buttons for an always-enabled undiscovered-island button. Otherwise it refreshes the
 * island name, lays out growing resources from left to right, and enables the resource and village
 * send buttons according to the followed ship. The active state of all three send buttons is set
 * in both branches.
 */
using UnityEngine;

//MENU 3 (ISLAND HAS BEEN DISCOVERED, BUT NOT SETTLED)
public class MenuIslandInfoEmpty : MenuGeneral {

	public GUIStyle font;

	//init after show instead of awake
	public override void InitAfterShow () {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[5];
		transform.FindChild("Text-Storage").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[6];
		
		//island name
		IslandControl currentIslandControl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		
		Transform tr = transform.FindChild("Text-IslandName").transform;
		string txt;
		// Layout cursor shared by the resource row: each text advances it by
		// width/height*0.038+0.03, and each icon by 0.05.
		float offsetPos=-0.32f;
		if(currentIslandControl.hiddenResources){
			tr.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[8];

			// In the hidden branch UpdateIslandName is not called; the name label receives the
			// fixed string at index 8 and Res0Text receives index 7.
			transform.FindChild("Res0Icon").gameObject.SetActive(false);
			tr = transform.FindChild("Res0Text");
			tr.gameObject.SetActive(true);
			tr.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[7];

			//disable other resources
			for(int r=1;r<SeaEmpire3Engine.resourcesCount;r++){
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
			}
			
			//send ship buttons
			transform.FindChild("Button-SendShipResources").gameObject.SetActive(false);
			transform.FindChild("Button-SendShipVillage").gameObject.SetActive(false);
			transform.FindChild("Button-SendShipUndiscovered").gameObject.SetActive(true);
			
			//init send ship buttons for undiscovered island
			transform.FindChild("Button-SendShipUndiscovered").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			
		}else{
			currentIslandControl.UpdateIslandName();
			tr.GetComponent<GUIText>().text = currentIslandControl.islandName;

			//resources
			for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
				// Zero-growth resources are hidden without moving the cursor. Each shown text is
				// the truncated amount plus growth times 4, e.g. growth 2 shows "+8".
				if(currentIslandControl.resourcesGrow[r]!=0){
					tr = transform.FindChild("Res"+r+"Text");
					tr.gameObject.SetActive(true);					
					txt = ""+(int)currentIslandControl.resources[r] + " (+"+currentIslandControl.resourcesGrow[r]*4.0f+"/"+SeaEmpire3Strings.stringsMenuIslandInfo[4]+")";
					tr.GetComponent<GUIText>().text = txt;
					tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
					Vector2 vRes = font.CalcSize(new GUIContent(txt));
					offsetPos += ((vRes.x/vRes.y) * 0.038f) + 0.03f;
					
					tr = transform.FindChild("Res"+r+"Icon");
					tr.gameObject.SetActive(true);
					tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
					offsetPos += 0.05f;
				}else{
					transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
					transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
				}
			}
			
			// May be null; both checks below test for null before reading type.
			ShipControl currentShipControl = SeaEmpire3Engine.currentPlayer.shipToFollow;
			
			//send ship buttons
			transform.FindChild("Button-SendShipResources").gameObject.SetActive(true);
			transform.FindChild("Button-SendShipVillage").gameObject.SetActive(true);
			transform.FindChild("Button-SendShipUndiscovered").gameObject.SetActive(false);
			
			//disable send ship button
			if(SeaEmpire3Engine.currentPlayer.islandsSettled>0 && SeaEmpire3Engine.currentPlayer.shipToFollow!=null && currentShipControl.type<=2){
				// Needs at least one settled island, a followed ship and a ship type of at most 2.
				// Because && short-circuits, a null ship never reaches the .type read.
				transform.FindChild("Button-SendShipResources").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			}else{
				transform.FindChild("Button-SendShipResources").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
			}
			
			// The village button needs a type 1 ship and the village enabled on the island. Unlike
			// the build-village panel, no resource cost is checked here.
			if(currentShipControl!=null && currentShipControl.type==1 && currentIslandControl.buildingsEnabled[BaseOrder.buildingVillage]==true){
				transform.FindChild("Button-SendShipVillage").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			}else{
				transform.FindChild("Button-SendShipVillage").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
			}
		}
	}
}
