/*
 * Fills the panel for an island the player has settled (per its heading comment), reading the
 * selected object's IslandControl and the current player each time InitAfterShow runs. It sets the
 * headline labels, then either masks the name and resources when hiddenResources is set or lays
 * out one text-and-icon pair per growing resource from left to right. Last, it decides whether the
 * send-ship and build-village buttons are enabled. Each label and button is set in both branches
 * of every check, so nothing depends on what an earlier call left behind.
 */
using UnityEngine;

//MENU 1 (ISLAND HAS BEEN SETTLED BY PLAYER)
public class MenuIslandBuildVillage : MenuGeneral {

	public GUIStyle font;

	public Material textRed;
	public Material textBlack;
	
	//init after show instead of awake
	public override void InitAfterShow () {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[0];
		transform.FindChild("Text-Storage").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[1];
		transform.FindChild("Text-Pinasse").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[2];
		
		//island name
		IslandControl currentIslandControl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		currentIslandControl.UpdateIslandName();
		
		Transform tr = transform.FindChild("Text-IslandName").transform;
		string txt;
		// Layout cursor. Each shown text advances it by its measured width/height ratio times
		// 0.038 plus 0.03, and each icon by 0.05. For example, a text measured at 100x20 moves it
		// by 5*0.038+0.03=0.22, from -0.32 to -0.10, where the icon is placed, and then on to
		// -0.05.
		float offsetPos=-0.32f;
		if(currentIslandControl.hiddenResources){
			tr.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[3];

			// Only Res0Text stays visible and shows "???" instead of amounts; the loop from index
			// 1 hides every other slot.
			transform.FindChild("Res0Icon").gameObject.SetActive(false);
			tr = transform.FindChild("Res0Text");
			tr.gameObject.SetActive(true);
			tr.GetComponent<GUIText>().text = "???";

			//disable other resources
			for(int r=1;r<SeaEmpire3Engine.resourcesCount;r++){
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
			}
		}else{
			tr.GetComponent<GUIText>().text = currentIslandControl.islandName;

			//resources
			for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
				// A resource with zero growth is hidden and does not advance offsetPos, so visible
				// pairs pack together without gaps. The text is the stored amount truncated to int
				// plus growth times 4, followed by the label at index 4. For example, amount 37.6
				// with growth 2 gives "37 (+8/" and then that label.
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
		}
		
		//disable send ship button
		if(SeaEmpire3Engine.currentPlayer.islandsSettled>0 && SeaEmpire3Engine.currentPlayer.shipToFollow!=null){
			// Enabled only when the player has settled at least one island and is following a
			// ship.
			transform.FindChild("Button-SendShipResources").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-SendShipResources").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
		
		//check buy building button and resoruces
		bool enoughResources;
		enoughResources = true;
		
		//check resources
		for(int i2=0;i2<3;i2++){
			// Only the first three price columns of the village row are checked. The loop keeps
			// going after a shortfall so that every cost label is colored, red when short and
			// black otherwise.
			if(SeaEmpire3Engine.currentPlayer.resources[i2]<SeaEmpire3Engine.buildingPrices[BaseOrder.buildingVillage,i2]){
				enoughResources=false;
				transform.FindChild("ResVillage"+i2+"Text").gameObject.GetComponent<GUIText>().material = textRed;
			}else{
				transform.FindChild("ResVillage"+i2+"Text").gameObject.GetComponent<GUIText>().material = textBlack;
			}
		}
		
		ShipControl currentShipControl = SeaEmpire3Engine.currentPlayer.shipToFollow;
		// Building also needs a followed ship of type 1 and the village enabled on this island.
		// The null check comes first so .type is never read on a missing ship.
		if(currentShipControl!=null && currentShipControl.type==1 && currentIslandControl.buildingsEnabled[BaseOrder.buildingVillage]==true && enoughResources==true){
			transform.FindChild("Button-BuildVillage").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-BuildVillage").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
	}
}
