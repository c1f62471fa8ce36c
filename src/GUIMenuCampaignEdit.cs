/*
 * Runs the campaign mission picker over five chapters of five maps, where map id = chapter * 5 +
 * button. The selection lives in SeaEmpire3Engine.campaignMapPlayedLastTime, and MenuCampaign
 * re-derives chapter and button from it on each redraw, so every change writes that global first
 * and then calls UpdateGraphic. Map, arrow and accept buttons call into the GUI-CAMPAIGN object.
 * Accepting hands the chosen id to the map info menu, requests menu 501 and saves. ImgCampaignStar
 * shows each map's earned star.
 */
using UnityEngine;
//===================================================================
//## MENU CAMPAIGN #############################################

//--------------------------------------------------------
public class ButAcceptCampaign : ButtonGeneral {
		
	public override void ClickAction() {
		// MenuMapInfo reads selectedMapId in its InitAfterShow, so the id is copied there as well
		// as into the engine global.
		SeaEmpire3Engine.campaignMapPlayedLastTime = GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().GetSelectedMapId();
		GameObject.Find("GUI-MAP-INFO").GetComponent<MenuMapInfo>().selectedMapId = SeaEmpire3Engine.campaignMapPlayedLastTime;
		SeaEmpire3Menus.AddMenuToShow(501);
		SeaEmpire3Engine.SaveSE3Variables();
	}
}


//--------------------------------------------------------
public class ButCampaignNext : ButtonGeneral {
		
	public override void ClickAction() {
		GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().IncreaseCampaignNumber();		
	}
}


//--------------------------------------------------------
public class ButCampaignPrev : ButtonGeneral {
		
	public override void ClickAction() {
		GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().DecreaseCampaignNumber();
		
	}
}



//--------------------------------------------------------
public class ButCampaignSelect : ButtonGeneral {
	
	/// <summary>
	/// 0-based slot within the chapter; the default -1 is rejected by SetMapNumber, so an unset
	/// button selects nothing.
	/// </summary>
	public int buttonNumber = -1;
	
	
	private void OnMouseExit () {
		mouseOver = false;
		buttonChecked = true;
		ChangeCurrentImage();
	}
	
	
	/// <summary>
	/// Hovering while clicks are allowed selects the map just as pressing does.
	/// </summary>
	private void OnMouseOver () {
		if (SeaEmpire3Menus.CanClick()) {
			PressMoveAction();
		}
	}
	
		
	/// <summary>
	/// Unlike hovering, a click does not call UpdatePergamen.
	/// </summary>
	public override void ClickAction() {
		GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().SetMapNumber(buttonNumber);
		ChangeOverImage();
	}
	
	public override void PressMoveAction() {
		GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().SetMapNumber(buttonNumber);
		GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuCampaign>().UpdatePergamen();
		ChangeOverImage();
	}
}



//--------------------------------------------------------
public class ButExitCampaign : ButtonGeneral {
		
	public override void ClickAction() {
		
		SeaEmpire3Menus.AddMenuToShow (400);

	}
}



public class ImgCampaignStar : MonoBehaviour {
		
	public Texture2D imgStarBronze;
	public Texture2D imgStarSilver;
	public Texture2D imgStarGold;
	
	public void SetStarForMapId (int mapId) {
		
		// Ids outside 0 to 24 leave the texture as it was; won levels 1, 2 and 3 give bronze,
		// silver and gold, and any other value clears the texture.
		if ( mapId >= 0 && mapId < 25 ) {
			switch ( SeaEmpire3Engine.campaignMapsWon[mapId] ) {
				case 1: 
					GetComponent<GUITexture>().texture = imgStarBronze; 
					break;
				case 2: 
					GetComponent<GUITexture>().texture = imgStarSilver; 
					break;
				case 3: 
					GetComponent<GUITexture>().texture = imgStarGold; 
					break;
				default:
					GetComponent<GUITexture>().texture = null; 
					break;
			}

		}
		
	}
}



//--------------------------------------------------------
public class MenuCampaign : MenuGeneral {

	
	/// <summary>
	/// Both selection fields are re-derived from campaignMapPlayedLastTime at every UpdateGraphic.
	/// </summary>
	private int campaignSelected = 0;
	private int mapButtonSelected = 0;
	
	//default maximum
	private int mapMaxCanBePlayed = 6;
	
	
	
	public override void InitAfterShow() {

		
	//update graphic
		UpdateGraphic();
	
		
		GetComponent<Animation>().Play();
	}
	
	private void UpdateGraphic() {

		// Example: last played map 12 gives chapter 2 and button 2, the third button.
		campaignSelected = SeaEmpire3Engine.campaignMapPlayedLastTime / 5;
		mapButtonSelected = SeaEmpire3Engine.campaignMapPlayedLastTime % 5;
		
					
		//update graphic, should be called after select campaign
		// 0 - first campaign missions
		// 1 - second campaign missions
		
		

		int mapCountLimit = 6;
		
		// The limit is 25 maps when fullVersion is 1 and 6 otherwise; campaignMaxMapPlayed is
		// clamped to it in the engine itself.
		if ( SeaEmpire3Engine.fullVersion == 1 ) {
			mapCountLimit = 25;
		}
		
		if (SeaEmpire3Engine.campaignMaxMapPlayed > mapCountLimit)
			SeaEmpire3Engine.campaignMaxMapPlayed = mapCountLimit;
		
		// One map past the highest reached is unlocked until the limit: a maximum of 3 allows ids
		// 0 to 3, while at the limit 25 exactly 25 ids are allowed.
		if ( SeaEmpire3Engine.campaignMaxMapPlayed < mapCountLimit ) {
			mapMaxCanBePlayed = SeaEmpire3Engine.campaignMaxMapPlayed+1;
		} else {
			mapMaxCanBePlayed = SeaEmpire3Engine.campaignMaxMapPlayed;
		}
		
		
		
		transform.FindChild("Text-Chapter").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsCampaignSelect[0] + " " + (campaignSelected+1);
		
		
		transform.FindChild("Text-ChapterName").GetComponent<GUIText>().text = SeaEmpire3Strings.textChapterNames[campaignSelected];
		
		
		
		// A locked selection shows placeholder text instead, with another variant when fullVersion
		// is 0 and at least five maps were reached.
		if ( ( mapButtonSelected + campaignSelected*5) < mapMaxCanBePlayed ){
			transform.FindChild("Text-MapName").GetComponent<GUIText>().text = SeaEmpire3Strings.textMissions[campaignSelected*5 + mapButtonSelected];
		} else {
			transform.FindChild("Text-MapName").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsCampaignSelect[1];
			if ( SeaEmpire3Engine.fullVersion == 0 && SeaEmpire3Engine.campaignMaxMapPlayed >= 5 ) {
				transform.FindChild("Text-MapName").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsCampaignSelect[2];
			}
		}
		
		
	//turn off/on buttons -----
		for (int i = 1;i<6;i++) {
			// 1-based map number on button i; playable when at most mapMaxCanBePlayed, the same
			// test as id < mapMaxCanBePlayed for id = mapVisibleId - 1.
			int mapVisibleId = i+campaignSelected*5;
		
		//turn off/on buttons numbers
			if ( mapButtonSelected == (i-1) && mapVisibleId <= mapMaxCanBePlayed ) {
				transform.FindChild("Text-Campaign"+i).gameObject.SetActive(false);
				transform.FindChild("Button-Campaign"+i).GetComponent<ButtonGeneral>().SetButtonDisabled(false);
				transform.FindChild("Button-Campaign"+i).GetComponent<ButtonGeneral>().SetChecked(true);
				
			} else {
				if (mapVisibleId <= mapMaxCanBePlayed) {
					transform.FindChild("Button-Campaign"+i).GetComponent<ButtonGeneral>().SetButtonDisabled(false);
					transform.FindChild("Button-Campaign"+i).GetComponent<ButtonGeneral>().SetChecked(false);
				} else {
					transform.FindChild("Button-Campaign"+i).GetComponent<ButtonGeneral>().SetButtonDisabled(true);
				}
				transform.FindChild("Text-Campaign"+i).GetComponent<GUIText>().text = "" + mapVisibleId;
				transform.FindChild("Text-Campaign"+i).gameObject.SetActive(true);
			}

		//draw stars
			if ( mapVisibleId <= mapMaxCanBePlayed ) {
				transform.FindChild("Texture-Star"+i).gameObject.SetActive(true);
				// ImgCampaignStar expects 0-based ids.
				transform.FindChild("Texture-Star"+i).GetComponent<ImgCampaignStar>().SetStarForMapId(mapVisibleId-1);
			} else {
				transform.FindChild("Texture-Star"+i).gameObject.SetActive(false);
			}

		}
		
		// Arrows hide at chapters 0 and 4, matching the bounds in DecreaseCampaignNumber and
		// IncreaseCampaignNumber.
		if ( campaignSelected == 0) {
			transform.FindChild("Button-Left").gameObject.SetActive(false);
		} else {
			transform.FindChild("Button-Left").gameObject.SetActive(true);
		}
		
		if ( campaignSelected == 4) {
			transform.FindChild("Button-Right").gameObject.SetActive(false);
		} else {
			transform.FindChild("Button-Right").gameObject.SetActive(true);
		}
		
		// Accept is enabled only for a playable selection.
		if ( ( mapButtonSelected + campaignSelected*5) < mapMaxCanBePlayed ){
			transform.FindChild("Button-Accept").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		} else {
			transform.FindChild("Button-Accept").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}

		
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsCampaignSelect[3];

	}
	
	//-----------------------
	public void SetMapNumber (int id) {
		if (id >= 0 && id < 5) {
			mapButtonSelected = id;
			// The global must be written before UpdateGraphic, which reads the selection back from
			// it; without this the redraw would restore the old button.
			SeaEmpire3Engine.campaignMapPlayedLastTime = mapButtonSelected + campaignSelected*5;
			UpdateGraphic();
		}
	}
	
	//-----------------------
	public void IncreaseCampaignNumber () {
		if (campaignSelected < 4) {
			campaignSelected++;
			// Changing chapter selects its first map, so chapter 3 sets id 15; at the last chapter
			// nothing changes and the menu just redraws.
			SeaEmpire3Engine.campaignMapPlayedLastTime = campaignSelected*5;
		}
		
		UpdateGraphic();
		
	}
	//-----------------------
	public void DecreaseCampaignNumber () {
		if (campaignSelected > 0)	{
			campaignSelected--;
			// Same as above in the other direction; at chapter 0 only the redraw happens.
			SeaEmpire3Engine.campaignMapPlayedLastTime = campaignSelected*5;
		}
		
		UpdateGraphic();
		
	}
	
	
	public int GetSelectedMapId () {
		return mapButtonSelected + campaignSelected*5;
	}

}
