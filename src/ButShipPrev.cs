/*
 * Clicking steps the shipyard menu's selection back to the previous ship type.
 */
using UnityEngine;

public class ButShipPrev:ButtonGeneral{
	public override void ClickAction() {
		GameObject.Find("GUI-ISLAND-SHIPYARD").GetComponent<MenuShipyard>().SelectShipPrev();
	}
}
