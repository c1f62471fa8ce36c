/*
 * Fills the exit dialog's headline and info texts from entries 0 and 1 of the exit-game string
 * table each time the menu is shown.
 */
using UnityEngine;

public class MenuExitGame : MenuGeneral
{
	public override void InitAfterShow()
	{
		transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuExitGame[0];
		transform.FindChild("Text-Info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuExitGame[1];
	} 
}
