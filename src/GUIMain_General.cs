/*
 * Drives the in-game status bar and the tutorial viewer. MenuStatusBar sizes and places six child
 * buttons on Start and caches their components. It later refreshes their checked state from the
 * engine's speed multiplier, and refreshes the resource and day texts from the current player. The
 * tutorial buttons find the object named GUI-TUTORIAL and move its page index, and every move
 * redraws the page through InitAfterShow, which also clamps the index.
 */
using UnityEngine;



//********************************************************************************
//*************************           STATUS BAR           ***********************
//********************************************************************************


public class MenuStatusBar : MonoBehaviour {

	/// <summary>
	/// Set only by InitializeStatusBar; SetButtonsDisable and UpdateButtonSpeed dereference these,
	/// so they must not run before it has.
	/// </summary>
	private ButStatusSpeed butPause;
	private ButStatusSpeed butPlay;
	private ButStatusSpeed butFast;
	
	private ButStatusGameSubmenu butSubmenu;
	private ButStatusObjectives butObjectives;
	private ButStatusTutorial butTutorial;

	
	
	void Start () {

		InitializeStatusBar();

	}
	

	
	
	public void InitializeStatusBar () {

	//position the buttons on the bar
		float barHeightRelative = 	0.085f; 
		float yMargin = 		0.015f;

		// X values are scaled by height/width so a button covers as many pixels across as it does
		// down; at 1920x1080 the ratio is 0.5625, so a button 0.085 tall is about 0.048 wide.
		float screenRatio = (float)(Screen.height) / (float)(Screen.width);
		// Vertical centre of the row: the 0.015 margin plus half the 0.085 height, 0.0575.
		float upperPos = yMargin + barHeightRelative / 2;
		float xButSize = barHeightRelative;


		Transform transf;
		
 
		//play/pause buttons
			transf = transform.FindChild("Button-GamePause").transform;
			// Speed buttons run left to right, each centre one button plus one margin (0.1 before
			// scaling) further on: at ratio 0.5625 pause, play and fast sit near 0.032, 0.089 and
			// 0.145.
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			transf.localPosition = new Vector3 (screenRatio * upperPos, upperPos, 1.0f);
			
			transf = transform.FindChild("Button-GamePlay").transform;
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			transf.localPosition = new Vector3 (screenRatio * (upperPos + xButSize + yMargin), upperPos, 1.0f);
		
			transf = transform.FindChild("Button-GameFast").transform;
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			transf.localPosition = new Vector3 (screenRatio * (upperPos + 2 * xButSize + 2*yMargin), upperPos, 1.0f);
			
		//submenu buttons
			transf = transform.FindChild("Button-GameSubmenu").transform;
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			// The right-hand group subtracts the same offsets from 1, mirroring the speed buttons
			// from the right edge with the submenu button outermost.
			transf.localPosition = new Vector3 (1- screenRatio * (upperPos), upperPos, 1.0f);
			
			transf = transform.FindChild("Button-GameObjectives").transform;
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			transf.localPosition = new Vector3 (1 - screenRatio * (upperPos + xButSize + yMargin), upperPos, 1.0f);
			
			transf = transform.FindChild("Button-GameTutorial").transform;
			transf.localScale = new Vector3( screenRatio * barHeightRelative, barHeightRelative, 1.0f);
			transf.localPosition = new Vector3 (1- screenRatio * (upperPos + 2*xButSize + 2*yMargin), upperPos, 1.0f);

				
		butPause = transform.FindChild("Button-GamePause").GetComponent<ButStatusSpeed>();
		butPlay = transform.FindChild("Button-GamePlay").GetComponent<ButStatusSpeed>();
		butFast = transform.FindChild("Button-GameFast").GetComponent<ButStatusSpeed>();
		
		butSubmenu = transform.FindChild("Button-GameSubmenu").GetComponent<ButStatusGameSubmenu>();
		butObjectives = transform.FindChild("Button-GameObjectives").GetComponent<ButStatusObjectives>();
		butTutorial = transform.FindChild("Button-GameTutorial").GetComponent<ButStatusTutorial>();

	}
	//*********************************************************************
	
		public void SetButtonsDisable(bool dis) {
			
			butPause.SetButtonDisabled(dis);
			butPlay.SetButtonDisabled(dis);
			butFast.SetButtonDisabled(dis);
			butSubmenu.SetButtonDisabled(dis);
			butObjectives.SetButtonDisabled(dis);
			butTutorial.SetButtonDisabled(dis);
			
			// Re-enabling also re-syncs which speed button is checked with the current multiplier.
			if (!dis)
				UpdateButtonSpeed();
		}
		
		public void UpdateButtonSpeed() {

			// Exact float comparisons: only multipliers of exactly 0, 1 or 2 check a button, and
			// any other value, such as 1.5, leaves all three unchecked.
			if ( SeaEmpire3Engine.speedMultiplier == 0.0f )
				butPause.SetChecked(true);
			else
				butPause.SetChecked(false);
				
			if ( SeaEmpire3Engine.speedMultiplier == 1.0f )
				butPlay.SetChecked(true);
			else
				butPlay.SetChecked(false);
				
			if ( SeaEmpire3Engine.speedMultiplier == 2.0f )
				butFast.SetChecked(true);
			else
				butFast.SetChecked(false);

		}
		
		
		public void UpdateResourcesCount () {
			// With no current player this fresh five-element array keeps every count at 0; the int
			// casts truncate, so 12.9 gold shows as 12.
			float[] tempResources = new float [5];
			if (SeaEmpire3Engine.currentPlayer != null)
				tempResources = SeaEmpire3Engine.currentPlayer.resources;
				

			transform.FindChild("Text-01-Gold").GetComponent<GUIText>().text = "" + (int)tempResources[0];
			transform.FindChild("Text-02-Wood").GetComponent<GUIText>().text = "" + (int)tempResources[1];
			transform.FindChild("Text-03-Stone").GetComponent<GUIText>().text = "" + (int)tempResources[2];
			transform.FindChild("Text-04-Iron").GetComponent<GUIText>().text = "" + (int)tempResources[3];
			transform.FindChild("Text-05-Steel").GetComponent<GUIText>().text = "" + (int)tempResources[4];


			transform.FindChild("Text-Day-Counter").GetComponent<GUIText>().text = SeaEmpire3Strings.gameObjectStrings[0] + SeaEmpire3Engine.GetGameDay();
		}
	
}


//********************************************************************************
//************************** TOP STATUS BAR TEXT  ********************************
//********************************************************************************

public class TextResourceStatusBar : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}





//********************************************************************************
//************************           TUTORIAL           **************************
//********************************************************************************
public class ButExitTutorial : ButtonGeneral {
		
	public override void ClickAction() {
		SeaEmpire3Menus.AddMenuToShow(0);
		SeaEmpire3Engine.gameEvents.CheckGameEvents();
		
	}
}


//--------------------------------------------------------
public class ButTutorialNext : ButtonGeneral {
		
	public override void ClickAction() {
		// GameObject.Find only returns active objects, so the tutorial object must be active when
		// this is clicked.
		GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>().SelectPageNext();	
	}
}


//--------------------------------------------------------
public class ButTutorialPrev : ButtonGeneral {
		
	public override void ClickAction() {
		GameObject.Find("GUI-TUTORIAL").GetComponent<MenuTutorial>().SelectPagePrev();
		
	}
}



//--------------------------------------------------------
public class MenuTutorial : MenuGeneral {

	public Texture2D[] tutorialImages;
	public bool allPages = false;
	
	/// <summary>
	/// Page ids 0 through tutorialMaxViewed in order, rebuilt on every InitAfterShow; because the
	/// list is the identity, an index into it equals the page id.
	/// </summary>
	private int[] pagesTutorial;
	/// <summary>
	/// Kept across shows, so reopening the tutorial returns to the last page viewed, clamped to the
	/// current count.
	/// </summary>
	private int tutorialPageSelected = 0;
	
		
	public override void InitAfterShow() {
		
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuTutorial[0];
		
		//setup pages
		System.Collections.Generic.List<int> pages = new System.Collections.Generic.List<int>();
		
		// tutorialImages, tutorialHeadlines and tutorialDescriptions are indexed by these ids, so
		// each needs at least tutorialMaxViewed + 1 entries.
		for (int i=0;i<=SeaEmpire3Engine.tutorialMaxViewed;i++) {
			pages.Add(i);
		}
		
		
		pagesTutorial = new int[pages.Count];
		pages.CopyTo( pagesTutorial, 0);
		
		// An out-of-range index jumps to the last unlocked page: with tutorialMaxViewed 3 there
		// are four pages and index 4 becomes 3.
		if ( tutorialPageSelected < 0 || tutorialPageSelected >= pages.Count) {
			tutorialPageSelected = pagesTutorial.Length -1;
		}
		
		int page = pagesTutorial[tutorialPageSelected];

		transform.FindChild("Texture-TutorialImage").GetComponent<GUITexture>().texture = tutorialImages[page];
		transform.FindChild("Text-TutorialHeadline").GetComponent<GUIText>().text = "" + SeaEmpire3Strings.tutorialHeadlines[page];
		transform.FindChild("Text-TutorialDescription").GetComponent<GUIText>().text = "" + SeaEmpire3Strings.tutorialDescriptions[page];

		// The counter is 1-based: index 2 of four pages shows 3/4.
		transform.FindChild("Text-Page").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuTutorial[1] + (tutorialPageSelected+1) + "/" + pagesTutorial.Length;			
	

	}
	
	//-----------------------
	public void SetVisiblePage(int page) {
		tutorialPageSelected = page;
		// Indices outside 0 to 15 fall back to tutorialMaxViewed, which InitAfterShow then clamps
		// against the page count.
		if ( tutorialPageSelected < 0 || tutorialPageSelected > 15 ) {
			tutorialPageSelected = SeaEmpire3Engine.tutorialMaxViewed;
		}
		
		InitAfterShow();
	}

	//-----------------------
	public void SelectPageNext (){
		// The index may reach pagesTutorial.Length here; InitAfterShow clamps it back, so Next on
		// the last page stays there.
		if (tutorialPageSelected < pagesTutorial.Length)
			tutorialPageSelected++;
		
		InitAfterShow();
		
	}
	//-----------------------
	public void SelectPagePrev (){
		if (tutorialPageSelected > 0)
			tutorialPageSelected--;
		InitAfterShow();
	}
}
