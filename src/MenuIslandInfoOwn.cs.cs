/*
 * Fills the panel for the player's own island (per its heading comment). It shows the name, the
 * current player's shield and the total value with a gold icon, then builds a production row where
 * each resource decides for itself whether it has text to show. Finally it enables the buildings
 * button always, and the marketplace and shipyard buttons only when those buildings exist.
 */
using UnityEngine;

//MENU 2 (OWN ISLAND)
public class MenuIslandInfoOwn : MenuGeneral {

	public GUIStyle font;
	public Texture2D[] texturePlayers;
	
	//init after show instead of awake
	public override void InitAfterShow () {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[17];
		transform.FindChild("Text-Production").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[19];

		//island name
		IslandControl currentIslandControl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		currentIslandControl.UpdateIslandName();
		Transform tr = transform.FindChild("Text-IslandName").transform;
		tr.GetComponent<GUIText>().text = currentIslandControl.islandName;
		// The shield comes from currentPlayerId and not from the island's owner field.
		transform.FindChild("Texture-OwnerShield").GetComponent<GUITexture>().texture = texturePlayers[SeaEmpire3Engine.currentPlayerId];
		
		//value
		string txt;
		float offsetPos=-0.32f;
		// The gold icon goes right after the value text by the width rule, and the cursor is reset
		// for the resource row below.
		txt = SeaEmpire3Strings.stringsMenuIslandInfo[18]+(int)(currentIslandControl.islandTotalValue);
		tr = transform.FindChild("Text-Value");
		tr.GetComponent<GUIText>().text = txt;
		Vector2 vText = font.CalcSize(new GUIContent(txt));
		offsetPos += ((vText.x/vText.y) * 0.038f) + 0.03f;
		tr = transform.FindChild("Texture-GoldIcon");
		tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
		
		//resources
		offsetPos=-0.32f;
		for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
			// An empty txt marks the slot as hidden, and a hidden slot does not move the cursor.
			txt = "";
			tr = transform.FindChild("Res"+r+"Text");
			// Iron with zero growth still shows "-8" when a foundry is built. With nonzero growth
			// it shows growth times 4 plus the foundry use, capped at 8 as in the enemy panel;
			// e.g. growth 1 gives "+4 (-4)".
			if(r==BaseOrder.resIron){
				if(currentIslandControl.resourcesGrow[r]==0){
					if(currentIslandControl.buildingsBuilt[BaseOrder.buildingFoundry]>0){
						txt = "-8";
					}
				}else{
					txt = "+"+currentIslandControl.resourcesGrow[r]*4;
					if(currentIslandControl.buildingsBuilt[BaseOrder.buildingFoundry]>0){
						float foundryIronUse = 8;
						if(currentIslandControl.resourcesGrow[BaseOrder.resIron]<2){
							foundryIronUse = currentIslandControl.resourcesGrow[BaseOrder.resIron]*4;
						}
						txt += " (-"+foundryIronUse+")";
					}
				}
			}else{
				// Resource 0 is always shown, even at zero growth; the others only when their
				// growth is nonzero. Using >= means zero reads "+0".
				if(currentIslandControl.resourcesGrow[r]!=0 || r==0){
					if(currentIslandControl.resourcesGrow[r]>=0){
						txt = ""+"+"+currentIslandControl.resourcesGrow[r]*4;
					}else{
						txt = ""+currentIslandControl.resourcesGrow[r]*4;
					}
				}
			}
			if(txt!=""){
				tr.GetComponent<GUIText>().text = txt;
				tr.gameObject.SetActive(true);
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				
				vText = font.CalcSize(new GUIContent(txt));
				offsetPos += ((vText.x/vText.y) * 0.038f) + 0.03f; 
				
				tr = transform.FindChild("Res"+r+"Icon");
				tr.gameObject.SetActive(true);
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				offsetPos += 0.05f;
			}else{
				tr.gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
			}
		}
		
		// The marketplace and shipyard buttons need a built count above zero.
		transform.FindChild("Button-Buildings").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		if(currentIslandControl.buildingsBuilt[BaseOrder.buildingMarketplace]>0){
			transform.FindChild("Button-Marketplace").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-Marketplace").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
		if(currentIslandControl.buildingsBuilt[BaseOrder.buildingShipYard]>0){
			transform.FindChild("Button-Shipyard").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			transform.FindChild("Button-Shipyard").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
	}
}
