/*
 * Static menu controller for a Unity game. Callers queue integer menu ids with AddMenuToShow, and
 * TryToShowMenu, called repeatedly, hides the listed GUI objects, shows the first queued menu and
 * pauses or resumes the game depending on the id range. menuVisible records the shown id, and
 * BackButtonPressed reads it to choose which id to queue next. readyToShowNextMenu is shared
 * state: once a nonzero menu is shown it stays false until AddMenuToShow, BackButtonPressed or
 * ClearMenuBuffer sets it again. A separate set of fields throttles clicks: SetClicked starts a
 * countdown that ContinueClick decrements, and CanClick refuses input until the countdown ends and
 * neither multitouch nor view movement is flagged.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class SeaEmpire3Menus
{

	#region menu visibility
	/// <summary>
	/// Id last passed to ShowNextMenu. 0 means in game with no menu, 1 to 99 are in-game dialogs
	/// that pause the game, and 100 or more are main-menu screens; BackButtonPressed treats ids
	/// above 200 as main-menu navigation.
	/// </summary>
	public static int menuVisible = 0;
	
	private static bool readyToShowNextMenu = true;
	/// <summary>
	/// First-in, first-out queue of menu ids; index 0 is shown next.
	/// </summary>
	private static List<int> menuBuffer = new List<int>();
	
	#endregion

	#region clicks
	
	/// <summary>
	/// Copied into clickWaitingTime by SetClicked; at 60 frames per second, 0.1 seconds lasts about
	/// 6 ContinueClick calls.
	/// </summary>
	private static float clickWaitTime = 0.1f;
	private static float clickWaitingTime = 0;

	public static bool movingView = false;
	public static bool multiTouching = false;
	
	/// <summary>
	/// Stays 10 until InitMenus recomputes it from the screen height.
	/// </summary>
	public static float movementThreshold = 10;
	
	#endregion
	
	public static void InitMenus()
	{
		// For example, a 1080 pixel high screen gives 1080 / 30 = 36.
		movementThreshold = Screen.height/30f;
	}
	
	#region menu visibility methods
	
	//show, add to buffer
	public static void AddMenuToShow(int menuId)
	{
		menuBuffer.Add(menuId);
		// Because TryToShowMenu hides everything first, a newly queued id can replace a menu that
		// is currently shown.
		readyToShowNextMenu = true;
	}

	//try to show until free space is available (no active menu until previous finished)
	public static void TryToShowMenu()
	{
		// Only one menu shows at a time. A queued id waits until the flag is set again by
		// AddMenuToShow, BackButtonPressed or ClearMenuBuffer; id 0 shows no menu, so it leaves the
		// display free for the next queued id.
		if (readyToShowNextMenu)
		{
			if (menuBuffer.Count > 0)
			{
				HideAllMenus();
				ShowNextMenu(menuBuffer[0]);
				menuBuffer.RemoveAt(0);
				// Any nonzero id drops the flag, so any later queued ids wait.
				readyToShowNextMenu = menuVisible == 0;
			}
		}
	}
	
	// hide all menus
	private static void HideAllMenus()
	{
		string[] menus = new string[] {	"GUI-MAIN", 

		"GUI-CAMPAIGN", 
		"GUI-MAP-INFO", 
		"GUI-RANDOM", 
		"GUI-SETTINGS", 
		"GUI-CREDITS", 
		"GUI-FULL-VERSION",

		"GUI-SHIP-INFO", 
		"GUI-INFO-DIALOG",
		"GUI-INFO-DIALOG-SMALL",

		"GUI-TUTORIAL", 
		"GUI-OBJECTIVES", 
		"GUI-SETTINGS",
		
		"GUI-GAME-END",

		"GUI-ISLAND-EMPTY", 
		"GUI-ISLAND-ENEMY", 
		"GUI-ISLAND-PIRATES", 
		"GUI-ISLAND-OWN", 
		"GUI-ISLAND-BUILD-VILLAGE", 
		"GUI-ISLAND-BUILDINGS", 
		"GUI-ISLAND-SHIPYARD", 
		"GUI-ISLAND-MARKETPLACE",
		"GUI-INFO-DIALOG-EXIT",
		"GUI-DIALOG-EXIT",
		};
		// GameObject.Find returns null for absent or inactive objects, so those names are skipped
		// by the check below.
		foreach (string s in menus)
		{
			GameObject g = GameObject.Find(s);
			if (g != null)
				g.GetComponent<MenuGeneral>().HideGUI();
		}
	}
	
	//choose menu gui object to show
	private static void ShowNextMenu(int menuId)
	{
		// Ids 1 to 99 pause, and id 0 clears the selection and unpauses; ids of 100 or more leave
		// the pause state as it is.
		if (menuId > 0 && menuId < 100)
		{
			SeaEmpire3Engine.PauseGame();
		}
		else if (menuId == 0)
		{
			SeaEmpire3Engine.selectedObject = null;
			SeaEmpire3Engine.UnPauseGame();
		}
		menuVisible = menuId;
		
		// An id with no case, such as 9 or 69, still sets menuVisible but shows nothing, since
		// every menu was just hidden.
		switch (menuId)
		{
			// island dialogs
			case 1: GameObject.Find("GUI-ISLAND-EMPTY").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 2: GameObject.Find("GUI-ISLAND-OWN").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 3: GameObject.Find("GUI-ISLAND-ENEMY").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 4: GameObject.Find("GUI-ISLAND-SHIPYARD").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 5: GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 6: GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 7: GameObject.Find("GUI-ISLAND-BUILD-VILLAGE").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 8: GameObject.Find("GUI-ISLAND-PIRATES").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			case 50: GameObject.Find("GUI-SHIP-INFO").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			//island limits
			case 60: case 61: case 62: case 63:case 64:case 65:case 66:case 67:case 68:
			// Ids 60 to 68 and 70 fall through to the same small info dialog.
			case 70: GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			case 80: GameObject.Find("GUI-INFO-DIALOG-EXIT").GetComponent<MenuGeneral>().ShowGUI();break;
			
			// game menus
			case 90: GameObject.Find("GUI-OBJECTIVES").GetComponent<MenuGeneral>().ShowGUI(); break;
			// The tutorial object is driven through MenuTutorial rather than MenuGeneral.
			case 91: GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>().ShowGUI(); break;
			case 92: GameObject.Find("GUI-SETTINGS").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 93: GameObject.Find("GUI-INFO-DIALOG").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			// main menu
			case 100: GameObject.Find("GUI-MAIN").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 101: GameObject.Find("GUI-GAME-END").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			case 400: 
				// Only 400 enables the camera's flag_menu child; 500 and 502 to 505 disable it,
				// and 501 leaves it unchanged.
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(true);
				GameObject.Find("GUI-MAIN").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 500: 
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(false);
				GameObject.Find("GUI-CAMPAIGN").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 501:GameObject.Find("GUI-MAP-INFO").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 502: 
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(false);
				GameObject.Find("GUI-RANDOM").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 503:
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(false);
				GameObject.Find("GUI-SETTINGS").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 504:
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(false);
				GameObject.Find("GUI-CREDITS").GetComponent<MenuGeneral>().ShowGUI(); break;
			case 505: 
				GameObject.Find("CameraMain").transform.FindChild("flag_menu").gameObject.SetActive(false);
				GameObject.Find("GUI-FULL-VERSION").GetComponent<MenuGeneral>().ShowGUI(); break;
			
			case 600: GameObject.Find("GUI-DIALOG-EXIT").GetComponent<MenuGeneral>().ShowGUI(); break;
			
		}
	}
	
	#endregion
	
	#region back button
	
	public static void BackButtonPressed()
	{
		// Main-menu navigation: 400 queues the exit dialog 600, map info 501 returns to the
		// campaign 500, and any other screen returns to 400. For example, credits 504 goes to 400.
		if (SeaEmpire3Engine.currentGameId == -1 || menuVisible > 200)
		{
			if (menuVisible == 400)
				AddMenuToShow(600);
			else if (menuVisible == 501)
				AddMenuToShow(500);
			else
			AddMenuToShow(400);
		}
		else if (menuVisible == 0) // in the game skip to main menu with dialog
		{
			AddMenuToShow(80);
			// The dialog is shown at once and also queued, so the next TryToShowMenu shows it
			// again and pauses the game, since 80 lies in 1 to 99.
			GameObject.Find("GUI-INFO-DIALOG-EXIT").GetComponent<MenuGeneral>().ShowGUI();
		}
		else if (menuVisible >= 4 && menuVisible <= 6) // from bottom inner dialogs back
		{
			// Shipyard, buildings and marketplace (4 to 6) step back to the own-island dialog 2.
			AddMenuToShow(2);
			GameObject.Find("GUI-ISLAND-OWN").GetComponent<MenuGeneral>().ShowGUI();
		}
		else if (menuVisible>= 60 && menuVisible <= 69) // close limit popup
		{
			AddMenuToShow(0);
			GameObject.Find("GUI-INFO-DIALOG-SMALL").GetComponent<MenuGeneral>().HideGUI();
		}
		
		else if (menuVisible == 101) // game end
		{
			// Game end leaves through the engine directly, without queueing a menu.
			SeaEmpire3Engine.SwitchToMainMenu();
		}
		else if (menuVisible == 80 )
		{
			AddMenuToShow(0);
			GameObject.Find("GUI-INFO-DIALOG-EXIT").GetComponent<MenuGeneral>().HideGUI();
		}
		else if (menuVisible != 80) // other dialogs close back to the game
		{
			// Other in-game ids, such as 1, 50 or 93, queue 0, which unpauses and clears the
			// selection when it is shown.
			AddMenuToShow(0);
			
			GameObject.Find("GUI-OBJECTIVES").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-ISLAND-EMPTY").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-ISLAND-ENEMY").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-ISLAND-PIRATES").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-ISLAND-OWN").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-ISLAND-BUILD-VILLAGE").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-SHIP-INFO").GetComponent<MenuGeneral>().HideGUI();
			GameObject.Find("GUI-TUTORIAL").GetComponent<MenuGeneral>().HideGUI();
		}
		// Set on every branch, so whatever was queued shows on the next TryToShowMenu.
		readyToShowNextMenu = true;
	}
	#endregion

	#region clicks
	public static void ClearMenuBuffer()
	{
		HideAllMenus();
		// The pending ids are dropped and, with the flag set, the next AddMenuToShow id shows on
		// the next TryToShowMenu.
		menuBuffer = new List<int>();
		readyToShowNextMenu = true;
	}
	
	// after clicks on screen and touches not possible for a period
	public static void ContinueClick()
	{
		// Counts down by frame time on each call; once the countdown is at or below zero, the
		// touch and view-movement flags are cleared.
		if (clickWaitingTime > 0)
		{
			clickWaitingTime-= Time.deltaTime;
		}
		else
		{
			multiTouching = false;
			movingView = false;
		}
	}
	
	public static bool CanClick()
	{
		// All three must hold: the countdown has ended, no multitouch and no view movement.
		if ((clickWaitingTime <= 0) && !multiTouching && !movingView)
			return true;
		else
			return false;
	}
	
	public static void SetClicked()
	{
		// Restarts the countdown, so CanClick returns false for about 0.1 seconds of ContinueClick
		// calls.
		clickWaitingTime = clickWaitTime;
	}
	
	#endregion
	
}
