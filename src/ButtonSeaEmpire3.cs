/*
 * Settings menu controls: three checkbox types each flip an int flag, redraw their GUITexture and
 * push the new value into SeaEmpire3Engine. MenuSettings works the other way, reading the engine's
 * stored settings and language back into those checkboxes and filling the labels from
 * SeaEmpire3Strings. A language click also re-runs the settings menu's InitAfterShow, so every
 * language box is redrawn from the engine rather than from its own toggle. The remaining buttons
 * only queue another menu or open a web page.
 */
using UnityEngine;

public class ButExitSettings : ButtonGeneral {
	public override void ClickAction(){
		// The target depends on which menu is currently visible: id 92 goes back to menu 0, and
		// any other id queues menu 400.
		if(SeaEmpire3Menus.menuVisible == 92){
			SeaEmpire3Menus.AddMenuToShow(0);
		}else{
			SeaEmpire3Menus.AddMenuToShow(400);
		}
	}
}
public class CheckboxSettingsGraphic : ButtonGeneral {

	public Texture2D textureChecked;
	public Texture2D textureNotChecked;
	
	/// <summary>
	/// 1 means checked and anything else counts as unchecked; it starts at 1 until MenuSettings
	/// loads the engine value.
	/// </summary>
	public int butChecked = 1;

	void OnMouseExit(){
	}
	void OnMouseOver(){
	}
	
	public override void ClickAction(){
		if(butChecked == 1){
			butChecked = 0;
			}else{
			butChecked = 1;
		}
		
		SetCheckboxEnabled(butChecked);
		SeaEmpire3Engine.SetExtraGraphicEnabled(butChecked);
		
	}
	
	/// <summary>
	/// Any value other than 1 falls into the else branch and is stored as 0, so passing 2 shows the
	/// unchecked texture and leaves butChecked at 0.
	/// </summary>
	public void SetCheckboxEnabled(int enbl){
		
		if(enbl == 1){
			GetComponent<GUITexture>().texture = textureChecked;
			butChecked = enbl;
		}else{
			GetComponent<GUITexture>().texture = textureNotChecked;
			butChecked = 0;
		}
	}
}
public class CheckboxSettingsLanguage : ButtonGeneral {

	public Texture2D textureChecked;
	public Texture2D textureNotChecked;
	public string checkbox_language;
	
	public int butChecked = 1;
	
	void OnMouseExit(){
	}
	void OnMouseOver(){
	}
	public override void ClickAction(){
		if(butChecked == 1){
			butChecked = 0;
		}else{
			butChecked = 1;
		}
	
		SetCheckboxEnabled(butChecked);
		SeaEmpire3Engine.SetLanguage(checkbox_language);
		// Re-initialising the whole settings menu overwrites the toggle made above, because each
		// language box is reset from SeaEmpire3Engine.language.
		GameObject.Find("GUI-SETTINGS").GetComponent<MenuGeneral>().InitAfterShow();
	}
	public void SetCheckboxEnabled(int enbl){
		
		if(enbl == 1){
			GetComponent<GUITexture>().texture = textureChecked;
			butChecked = enbl;
		}else{
			GetComponent<GUITexture>().texture = textureNotChecked;
			butChecked = 0;
		}
	}
}
public class CheckboxSettingsSound : ButtonGeneral {

	public Texture2D textureChecked;
	public Texture2D textureNotChecked;
	
	public int butChecked = 1;
	
	void OnMouseExit(){
	}
	void OnMouseOver(){
	}
	public override void ClickAction(){
		if(butChecked == 1){
			butChecked = 0;
		}else{
			butChecked = 1;
		}
		
		SetCheckboxEnabled(butChecked);
		SeaEmpire3Engine.SetSoundsEnabled(butChecked);
		
	}
	
	public void SetCheckboxEnabled(int enbl){
		
		if(enbl == 1){
			GetComponent<GUITexture>().texture = textureChecked;
			butChecked = enbl;
		}else{
			GetComponent<GUITexture>().texture = textureNotChecked;
			butChecked = 0;
		}
	}
}
public class MenuSettings : MenuGeneral {
	
	public override void InitAfterShow(){
		transform.FindChild("CheckBox-Graphic").GetComponent<CheckboxSettingsGraphic>().SetCheckboxEnabled(SeaEmpire3Engine.settingsGraphicEnabled);
		transform.FindChild("CheckBox-Sound").GetComponent<CheckboxSettingsSound>().SetCheckboxEnabled(SeaEmpire3Engine.settingsSoundsEnabled);
		transform.FindChild("Text-Sound").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuSettings[0];
		transform.FindChild("Text-Graphic").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuSettings[1];
		transform.FindChild("Text-Headline").GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuSettings[2];
		// All three language boxes are first set to 1, then only the one matching the engine
		// language is set to 0; an unknown language leaves all three at 1.
		transform.FindChild("CheckBox-Language-CS").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(1);
		transform.FindChild("CheckBox-Language-DE").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(1);
		transform.FindChild("CheckBox-Language-EN").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(1);
		switch(SeaEmpire3Engine.language){
			case "EN":
				transform.FindChild("CheckBox-Language-EN").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(0);
				break;
			case "DE":
				transform.FindChild("CheckBox-Language-DE").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(0);
				break;
			case "CS":
				transform.FindChild("CheckBox-Language-CS").GetComponent<CheckboxSettingsLanguage>().SetCheckboxEnabled(0);
				break;
		}
	}
}
public class ButRalroBex : ButtonGeneral {
	public override void ClickAction(){
		Application.OpenURL("http://www.ralrobex.com");
	}
}
