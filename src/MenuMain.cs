/*
 * Sets up the main menu: InitPergamen resets the engine variables and loaded strings before
 * showing the GUI, and InitAfterShow then lays out the buttons and enables them from the engine's
 * saved state. Owning the full version hides the buy button, lifts the first row of buttons and
 * the flag, and shifts the lower row. Otherwise the buy button's label is filled from the current
 * strings.
 */
using UnityEngine;

public class MenuMain : MenuGeneral {
	
	
	public override void InitPergamen(){
        // Marking no game as running here keeps MenuEngine's Update loop active while this menu is
        // shown.
        SeaEmpire3Engine.currentGameId = -1;
		SeaEmpire3Engine.InitializeSE3Variables();
		SeaEmpire3Strings.InitCurrentStrings();
		ShowGUI();
	}
	
	// Called right after the menu was shown
	public override void InitAfterShow(){
		
		// Y positions for the first row (continue, campaign, random) and for the lower row; the
		// full version changes them from -0.01 and -0.26 to 0.05 and -0.2.
		float verticalSpaceMain = -0.01f;
		float verticalSpaceRest = -0.26f;
		
		// Check if the buy-full button should be visible
		
		if(SeaEmpire3Engine.fullVersion == 1){
			Transform but = GameObject.Find("Button-BuyFull").transform;
			but.GetComponent<ButtonGeneral>().gameObject.SetActive(false);
			verticalSpaceMain = 0.05f;
			verticalSpaceRest = -0.2f;
			// Move menu a little up if the full version is bought
			Transform flag = GameObject.Find("flag_menu").transform;
			flag.localPosition = new Vector3(flag.localPosition.x, 6, flag.localPosition.z);
		}else{
			Transform but = GameObject.Find("Button-BuyFull").transform;
			but.GetComponent<ButtonGeneral>().gameObject.SetActive(true);
			but.GetChild(0).GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMainMenu[0];
		}
		
		Transform tempButton = GameObject.Find("Button-ContinueGame").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceMain, tempButton.localPosition.z);
		tempButton = GameObject.Find("Button-Campaign").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceMain, tempButton.localPosition.z);
		tempButton = GameObject.Find("Button-Random").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceMain, tempButton.localPosition.z);
		
		tempButton = GameObject.Find("Button-Quit").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceRest, tempButton.localPosition.z);
		tempButton = GameObject.Find("Button-Credits").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceRest, tempButton.localPosition.z);
		tempButton = GameObject.Find("Button-Settings").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceRest, tempButton.localPosition.z);
		tempButton = GameObject.Find("Button-RalroBex").transform;
		tempButton.localPosition = new Vector3(tempButton.localPosition.x, verticalSpaceRest, tempButton.localPosition.z);
		
		// Random game stays disabled until at least one campaign map has been played, and continue
		// stays disabled until a saved game exists (gameSaved above 0).
		if(SeaEmpire3Engine.campaignMaxMapPlayed>0) {
			GameObject.Find("Button-Random").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			GameObject.Find("Button-Random").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}
		
		if(SeaEmpire3Engine.gameSaved>0) {
			GameObject.Find("Button-ContinueGame").GetComponent<ButtonGeneral>().SetButtonDisabled(false);
		}else{
			GameObject.Find("Button-ContinueGame").GetComponent<ButtonGeneral>().SetButtonDisabled(true);
		}

	}
}
