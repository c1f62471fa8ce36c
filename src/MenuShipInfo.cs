using UnityEngine;

public class MenuShipInfo:MenuGeneral{
	public GUIStyle font;
	public Texture2D bckgCog,bckgPinasse,bckgDiplomat;
	
	/// <summary>
	/// Shows the selected ship's type, name and cargo.
	/// </summary>
	public override void InitAfterShow(){
		//headline
		transform.FindChild("Text-Headline").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsShipInfo[0];
		//text Cargo
		transform.FindChild("Text-Cargo").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsShipInfo[1];
		
		//get current ship attributes
		ShipControl shipC=SeaEmpire3Engine.selectedObject.GetComponent<ShipControl>();
				
		//background
		if(shipC.type==1){//pinasse
			// Type 1 and 2 have their own background; all other types share one.
			transform.FindChild("Texture-Background").GetComponent<GUITexture>().texture=bckgPinasse;
		}else if(shipC.type==2){//diplomat
			transform.FindChild("Texture-Background").GetComponent<GUITexture>().texture=bckgDiplomat;
		}else{//all other ships
			transform.FindChild("Texture-Background").GetComponent<GUITexture>().texture=bckgCog;
		}
		
		//show ship name
		transform.FindChild("Text-ShipName").GetComponent< GUIText >().text=SeaEmpire3Strings.shipNames[shipC.type];
		// enable scrap ship button
		transform.FindChild("Button-ScrapShip").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		
		//references
		Transform tr=transform.FindChild("Text-ShipName").transform; //text
		string resText;// resource count as text
		// Left start of the cargo row; it is also used to detect that nothing was placed.
		float newPos=-0.34f	;// calculate icons and text position 
		//cargoes
		if(shipC.type>1){//show message that the ship has no cargo
			for(int i=0;i<SeaEmpire3Engine.resourcesCount;i++){
				transform.FindChild("Res"+i+"Icon").gameObject.SetActive(false);
				transform.FindChild("Res"+i+"Text").gameObject.SetActive(false);
			}
			transform.FindChild("Res0Text").gameObject.SetActive(true);
			if(shipC.type==2){
				transform.FindChild("Res0Text").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsShipInfo[2];
			}else if(shipC.type==3){
				transform.FindChild("Res0Text").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsShipInfo[3];
			}
			
		}else{
			// Each nonzero cargo is laid out left to right as a number then an icon.
			for(int i=0;i<SeaEmpire3Engine.resourcesCount;i++){
				if (shipC.resourcesLoaded[i]!=0){
					//text
					tr=transform.FindChild("Res"+i+"Text");
					tr.gameObject.SetActive(true);
					resText=""+(int)shipC.resourcesLoaded[i];
					tr.transform.GetComponent< GUIText >().text=resText;
					tr.localPosition=new Vector3(newPos,tr.localPosition.y,tr.localPosition.z);
					
					//calculate text length
					Vector2 textSize=font.CalcSize(new GUIContent(resText));
					//calculate space with percent of text length
					newPos+=textSize.x/textSize.y*0.038f+0.03f;
					
					//icon
					tr=transform.FindChild("Res"+i+"Icon");
					tr.gameObject.SetActive(true);
					tr.localPosition=new Vector3(newPos,tr.localPosition.y,tr.localPosition.z);
					//calculate space of icon
					newPos+=0.05f;
				}else{
					transform.FindChild("Res"+i+"Icon").gameObject.SetActive(false);
					transform.FindChild("Res"+i+"Text").gameObject.SetActive(false);
				}
			}//end for
			
			// Exact comparison works because newPos is only ever increased, so it is unchanged
			// only when every cargo was zero.
			if(newPos==-0.34f){
				//empty
				transform.FindChild("Res0Text").gameObject.SetActive(true);
				transform.FindChild("Res0Text").GetComponent< GUIText >().text=SeaEmpire3Strings.stringsShipInfo[4];
			}
		}
	}
}
