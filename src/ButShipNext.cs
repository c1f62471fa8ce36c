/*
 * Clicking steps the shipyard menu's selection to the next ship type.
 */
using UnityEngine;

public class ButShipNext:ButtonGeneral{
	public override void ClickAction() {
		GameObject.Find("GUI-ISLAND-SHIPYARD").GetComponent<MenuShipyard>().SelectShipNext();
	}
}
