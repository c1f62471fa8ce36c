/*
 * Main menu buttons: each click either queues a menu by id through SeaEmpire3Menus, starts a
 * purchase through an InAppPaymentSe3 component on the same object, or loads the Game scene.
 */
using UnityEngine;

public class ButBuyFull : ButtonGeneral{
	public override void ClickAction(){
		GetComponent<InAppPaymentSe3>().BuyFull();
	}
}
public class ButCampaign : ButtonGeneral{
	public override void ClickAction(){
		// Menu 505 is shown only once to a player without the full version; the flag is saved in
		// PlayerPrefs, so later clicks, even after a restart, go straight to menu 500.
		if(SeaEmpire3Engine.showedFullVersionInfo == 0 && SeaEmpire3Engine.fullVersion == 0){
			SeaEmpire3Menus.AddMenuToShow(505);
			SeaEmpire3Engine.showedFullVersionInfo = 1;
			PlayerPrefs.SetInt("showedFullVersionInfo", 1);
		}else{
			SeaEmpire3Menus.AddMenuToShow(500);
		}
	}
}
public class ButContinueGame : ButtonGeneral{
	public override void ClickAction(){
		SeaEmpire3Engine.globalGameTime = 0;
		SeaEmpire3Engine.InitializeGameVariables();
		SeaEmpire3Engine.currentGameId = 99;
		Application.LoadLevel("Game"); // Start the loop
	}
}
public class ButCredits : ButtonGeneral{
	public override void ClickAction(){
		SeaEmpire3Menus.AddMenuToShow(504);
	}
}
public class ButExitGame : ButtonGeneral{
	public override void ClickAction(){
		SeaEmpire3Menus.AddMenuToShow(600);
	}
}
public class ButRandomGame : ButtonGeneral{
	public override void ClickAction(){
		SeaEmpire3Menus.AddMenuToShow(502);
	}
}
public class ButSettings : ButtonGeneral{
	public override void ClickAction(){
		SeaEmpire3Menus.AddMenuToShow(503);
	}
}
