/*
 * Sets the big info dialog's headline and text from the current game id when shown. Ids 3 and 4
 * share headline 0 with texts 2 and 3, and id 24 uses headline 1 with text 4. Any other id leaves
 * both texts as they were.
 */
using UnityEngine;

public class MenuInfoBig : MenuGeneral
{
	public override void InitAfterShow()
	{
		switch(SeaEmpire3Engine.currentGameId)
		{
		case 3:
			transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[0];
			transform.FindChild("Text-info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[2];
			break;
			
		case 4:
			transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[0];
			transform.FindChild("Text-info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[3];
			break;
			
		case 24:
			transform.FindChild("Text-Headline").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[1];
			transform.FindChild("Text-info").transform.GetComponent<GUIText>().text = SeaEmpire3Strings.stringsMenuInfoBig[4];
			break;
		}
	} 
}
