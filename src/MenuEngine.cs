/*
 * Drives the menu scene: Start prepares the engine and marks no game as running with currentGameId
 * -1, and Update runs the menu loop only while that id stays -1.
 */
using UnityEngine;

public class MenuEngine : MonoBehaviour{

    void Start()
    {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
      SeaEmpire3Menus.InitMenus();
			
		SeaEmpire3Engine.currentGameId = -1; 
		SeaEmpire3Engine.Audio = GameObject.Find("Engine").GetComponent<AudioManager>();
		GameObject.Find("Engine").GetComponent<MenuGameInit>().InitGame();
		SeaEmpire3Engine.UnPauseGame();
		
		cam = GameObject.Find("Main Camera");
    }
	
	GameObject cam;
  				
    void Update()
    {
		if(SeaEmpire3Engine.currentGameId == -1){

				SeaEmpire3Menus.ContinueClick();
				
				// Game time advances scaled by speedMultiplier, e.g. a deltaTime of 0.02 with a
				// multiplier of 2 adds 0.04.
				SeaEmpire3Engine.globalGameTime = SeaEmpire3Engine.globalGameTime + Time.deltaTime * SeaEmpire3Engine.speedMultiplier;
				
				SeaEmpire3Engine.UpdateEngine();
				
				SeaEmpire3Menus.TryToShowMenu();
		}
    }
	
	public void HideMainMenu(){
		// Uses the cam found in Start, so it must not be called before Start has run.
		cam.transform.FindChild("flag_menu").GetComponent<Renderer>().enabled = false;
	}
	
	public void ShowMainMenu(){
		cam.transform.FindChild("flag_menu").GetComponent<Renderer>().enabled = true;
	}
	
	public void CheckShoppingStatus(string str){
	}
	
	public void JavaMessage(string message){
		// Only the exact string SUCCESS unlocks the full version, saving it to PlayerPrefs and
		// queuing menu 400; other messages are ignored.
		if(message == "SUCCESS"){
			SeaEmpire3Engine.fullVersion = 1;
			PlayerPrefs.SetInt("FullVersion", 1);
			SeaEmpire3Menus.AddMenuToShow(400);
		}
	}
}
