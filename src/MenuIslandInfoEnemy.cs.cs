/*
 * Fills the panel for an island owned by another player (per its heading comment). It shows the
 * name, the owner's shield and the total value with a gold icon placed right after it, then a
 * production row giving per-resource growth times 4, with the iron used by a foundry in
 * parentheses. The followed ship then picks exactly one action: a warrior send, a diplomat bribe,
 * or a diplomat send. The description text and its color are set to match that action.
 */
using UnityEngine;

//MENU 4 (ENEMY ISLAND)
public class MenuIslandInfoEnemy : MenuGeneral {

	public GUIStyle font;
	public Texture2D[] texturePlayers;
	
	public Material textRed;
	public Material textBlack;
	
	//init after show instead of awake
	public override void InitAfterShow () {
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[9];
		transform.FindChild("Text-Production").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[11];

		IslandControl currentIslandControl = SeaEmpire3Engine.selectedObject.GetComponent<IslandControl>();
		ShipControl currentShipControl = SeaEmpire3Engine.currentPlayer.shipToFollow;
		
		currentIslandControl.UpdateIslandName();
		
		//island name
		Transform tr = transform.FindChild("Text-IslandName").transform;
		tr.GetComponent<GUIText>().text = currentIslandControl.islandName;
		// texturePlayers is indexed by the island's ownerId, so it needs an entry for every owner
		// id in use.
		transform.FindChild("Texture-OwnerShield").GetComponent<GUITexture>().texture = texturePlayers[currentIslandControl.ownerId];

		//value
		string txt;
		// The cursor is used first to place the gold icon after the value text, using the same
		// width rule as the resources. For example, a value text measured at 150x20 puts the icon
		// at -0.32+7.5*0.038+0.03=-0.005. It is then reset for the resource row.
		float offsetPos=-0.32f;
		txt = SeaEmpire3Strings.stringsMenuIslandInfo[10]+(int)(currentIslandControl.islandTotalValue);
		tr = transform.FindChild("Text-Value");
		tr.GetComponent<GUIText>().text = txt;
		Vector2 vText = font.CalcSize(new GUIContent(txt));
		offsetPos += ((vText.x/vText.y) * 0.038f) + 0.03f;
		tr = transform.FindChild("Texture-GoldIcon");
		tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);

		//resources
		offsetPos=-0.32f;
		// Unlike the other island panels, this row shows only rates and not stored amounts.
		// Zero-growth resources are skipped without moving the cursor.
		for(int r=0;r<SeaEmpire3Engine.resourcesCount;r++){
			if(currentIslandControl.resourcesGrow[r]!=0){
				tr = transform.FindChild("Res"+r+"Text");
				tr.gameObject.SetActive(true);
				if(r==BaseOrder.resIron){
					txt = "+"+currentIslandControl.resourcesGrow[r]*4;
					// The foundry's iron use is 8, or growth times 4 when iron growth is below 2,
					// so it is capped at 8. Growth 1 gives "+4 (-4)" and growth 3 gives "+12
					// (-8)".
					if(currentIslandControl.buildingsBuilt[BaseOrder.buildingFoundry]>0){
						float foundryIronUse = 8;
						if(currentIslandControl.resourcesGrow[BaseOrder.resIron]<2){
							foundryIronUse = currentIslandControl.resourcesGrow[BaseOrder.resIron]*4;
						}
						txt += " (-"+foundryIronUse+")";
					}
				}else{
					// Positive growth gets an explicit "+"; a negative value carries its own
					// minus, so growth -1 shows "-4".
					if(currentIslandControl.resourcesGrow[r]>0){
						txt = "+"+currentIslandControl.resourcesGrow[r]*4;
					}else{
						txt = ""+currentIslandControl.resourcesGrow[r]*4;
					}
				}
				tr.GetComponent<GUIText>().text = txt;
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				vText = font.CalcSize(new GUIContent(txt));
				offsetPos += ((vText.x/vText.y) * 0.038f) + 0.03f; 
			
				tr = transform.FindChild("Res"+r+"Icon");
				tr.gameObject.SetActive(true);
				tr.localPosition = new Vector3(offsetPos, tr.localPosition.y, tr.localPosition.z);
				offsetPos += 0.05f;
			}else{
				transform.FindChild("Res"+r+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+r+"Text").gameObject.SetActive(false);
			}
		}
		
		// The flags come from the followed ship. A type 2 ship that has landed at this island
		// enables the bribe view, and can pay when the player's gold is at least islandTotalValue.
		// A type 2 ship anywhere else enables the send button. A type 3 ship selects the warrior
		// view. No ship, or any other type, leaves the send button shown but disabled.
		bool buttonDiplomat=false;
		bool buttonDiplomatCanBribe=false;
		bool buttonWarrior=false;
		bool buttonDiplomatLanding=false;
		if(currentShipControl!=null){
			if(currentShipControl.type==2){
				if(currentShipControl.landed && currentShipControl.islandDst==currentIslandControl.gameObject){
					buttonDiplomat = true;
					if(SeaEmpire3Engine.currentPlayer.resources[BaseOrder.resGold]>=currentIslandControl.islandTotalValue){
						buttonDiplomatCanBribe = true;
					}
				}else{
					buttonDiplomatLanding=true;
				}
			}
			if(currentShipControl.type==3){
				buttonWarrior = true;
			}
		}
		
		// Order of precedence is warrior, then bribe, then send. Each branch activates one of the
		// three buttons and deactivates the other two.
		if(buttonWarrior){	//WARRIOR
			transform.FindChild("Button-DiplomatSend").gameObject.SetActive(false);
			transform.FindChild("Button-DiplomatBribe").gameObject.SetActive(false);
			transform.FindChild("Button-WarriorSend").gameObject.SetActive(true);
			transform.FindChild("Button-WarriorSend").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().material = textBlack;
			transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[13];
		}else if(buttonDiplomat){	//DIPLOMAT
			transform.FindChild("Button-DiplomatSend").gameObject.SetActive(false);
			transform.FindChild("Button-DiplomatBribe").gameObject.SetActive(true);
			transform.FindChild("Button-WarriorSend").gameObject.SetActive(false);
			// The bribe text quotes the value truncated to int. For example, 120 gold against a
			// value of 150.7 disables the button and shows 150 in red.
			if(buttonDiplomatCanBribe){
				transform.FindChild("Button-DiplomatBribe").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
				transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().material = textBlack;
				transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[14]+(int)currentIslandControl.islandTotalValue+SeaEmpire3Strings.stringsMenuIslandInfo[16];
			}else{
				transform.FindChild("Button-DiplomatBribe").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
				transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().material = textRed;
				transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[15]+(int)currentIslandControl.islandTotalValue+SeaEmpire3Strings.stringsMenuIslandInfo[16];
			}
		}else{
			// This branch is the fallback for no ship, a non-landed type 2 ship and any other
			// type. Only buttonDiplomatLanding enables the button.
			transform.FindChild("Button-DiplomatSend").gameObject.SetActive(true);
			transform.FindChild("Button-DiplomatBribe").gameObject.SetActive(false);
			transform.FindChild("Button-WarriorSend").gameObject.SetActive(false);
			transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().material = textBlack;
			transform.FindChild("Text-SendDiplomatDescription").gameObject.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuIslandInfo[12];
			if(buttonDiplomatLanding){
				transform.FindChild("Button-DiplomatSend").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
			}else{
				transform.FindChild("Button-DiplomatSend").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
			}
		}
	}
}
