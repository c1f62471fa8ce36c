/*
 * Sets up a random map. When shown, MenuRandom labels the sliders according to fullVersion,
 * initialises the two sliders and restores both checkboxes from the engine's random-map settings.
 * Accepting reads the sliders and checkboxes back into those globals and marks the game as id 100.
 * It then saves, resets game time and game variables, and loads the Game scene.
 */
using UnityEngine;
//===================================================================
//## MENU RANDOM #############################################

//--------------------------------------------------------
public class ButExitRandom : ButtonGeneral {
		
	public override void ClickAction() {
		SeaEmpire3Menus.AddMenuToShow(400);
	}
}


//--------------------------------------------------------
public class ButtonAcceptRandom : ButtonGeneral {
		
	
	public override void ClickAction() {
		
		// Lookups are by scene-wide name, so these objects must be uniquely named and active.
		SeaEmpire3Engine.randomMapIslandsCount = GameObject.Find("Button-Slider1").GetComponent<SliderIslands>().GetValue();
		SeaEmpire3Engine.randomMapPlayersCount = GameObject.Find("Button-Slider2").GetComponent<SliderPlayers>().GetValue();
		SeaEmpire3Engine.randomMapPirates = GameObject.Find("CheckBox-Pirates").GetComponent<CheckboxRandomPirates>().butChecked;
		SeaEmpire3Engine.randomMapHiddenIslands = GameObject.Find("CheckBox-Hidden").GetComponent<CheckboxRandomHidden>().butChecked;


		// 100 is the id MenuMapInfo treats as a random map.
		SeaEmpire3Engine.currentGameId = 100;
		SeaEmpire3Engine.SaveSE3Variables();
		
		SeaEmpire3Engine.globalGameTime = 0;
		SeaEmpire3Engine.InitializeGameVariables();

		Application.LoadLevel("Game");
	}

}


//--------------------------------------------------------
public class CheckboxRandomPirates : ButtonGeneral {
		
	public Texture2D textureChecked;
	public Texture2D textureNotChecked;
	
	/// <summary>
	/// 0 or 1 after any SetCheckboxEnabled call; ClickAction flips it and redraws, so 1 becomes 0
	/// and shows textureNotChecked.
	/// </summary>
	public int butChecked = 1;
	
	
	
	private void OnMouseExit () {
	}
	
	private void OnMouseOver () {
	}
	
	public override void ClickAction() {
		
		if (butChecked == 1) {
			butChecked = 0;
		} else {
			butChecked = 1;
		}

		SetCheckboxEnabled (butChecked);

	}

	/// <summary>
	/// Any value other than 1, such as 2 or -1, is stored as 0, so the engine setting stays a 0/1
	/// flag.
	/// </summary>
	public void SetCheckboxEnabled (int enbl) {
		
		if ( enbl == 1 ) {
			GetComponent<GUITexture>().texture = textureChecked;
			butChecked = enbl;
		} else {
			GetComponent<GUITexture>().texture = textureNotChecked;
			butChecked = 0;
		}
	}

}


//--------------------------------------------------------
public class CheckboxRandomHidden : ButtonGeneral {
		
	public Texture2D textureChecked;
	public Texture2D textureNotChecked;
	
	
	/// <summary>
	/// Same 0/1 rule as the pirates checkbox: flipped by a click and normalised by
	/// SetCheckboxEnabled.
	/// </summary>
	public int butChecked = 1;
	
	
	
	private void OnMouseExit () {
	}
	
	private void OnMouseOver () {
	}
	
	public override void ClickAction() {
		
		if (butChecked == 1) {
			butChecked = 0;
		} else {
			butChecked = 1;
		}

		SetCheckboxEnabled (butChecked);

	}

	public void SetCheckboxEnabled (int enbl) {
		
		if ( enbl == 1 ) {
			GetComponent<GUITexture>().texture = textureChecked;
			butChecked = enbl;
		} else {
			GetComponent<GUITexture>().texture = textureNotChecked;
			butChecked = 0;
		}
	}
}


//--------------------------------------------------------
public class MenuRandom : MenuGeneral {
	
	public int islandsCount = 10;
	public int playersCount = 2;
	
	
	public override void InitAfterShow() {
		
		
		// fullVersion 1 picks label entries 0 and 1; any other value picks entries 2 and 3.
		if ( SeaEmpire3Engine.fullVersion == 1 ) {
			transform.FindChild("Text-IslandsCount").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[0];
			transform.FindChild("Text-PlayersCount").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[1];
		} else {
			transform.FindChild("Text-IslandsCount").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[2];
			transform.FindChild("Text-PlayersCount").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[3];
		}
		
		transform.FindChild("Button-Slider1").GetComponent<SliderIslands>().InitDimensions();
		transform.FindChild("Button-Slider2").GetComponent<SliderPlayers>().InitDimensions();

		// These restore the values saved by the last accept, so the checkboxes show the previous
		// choice.
		GameObject.Find("CheckBox-Pirates").GetComponent<CheckboxRandomPirates>().SetCheckboxEnabled(SeaEmpire3Engine.randomMapPirates);
		GameObject.Find("CheckBox-Hidden").GetComponent<CheckboxRandomHidden>().SetCheckboxEnabled(SeaEmpire3Engine.randomMapHiddenIslands);

		transform.FindChild("Text-HiddenIslands").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[4];
		transform.FindChild("Text-Pirates").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[5];

		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsRandomSelect[6];
		GetComponent<Animation>().Play();
	}
	
	/// <summary>
	/// Resets the counts to the same defaults as the field initialisers.
	/// </summary>
	public override void InitPergamen() {
		islandsCount = 10;
		playersCount = 2;
	}
}
