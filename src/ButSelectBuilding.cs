/*
 * A building-choice button that pushes its buildingId into the island buildings menu on click and
 * also while hovered or touched, so the menu redraws for that building.
 */
using UnityEngine;

public class ButSelectBuilding : ButtonGeneral
{
	public int buildingId = -1;
	public bool buildingEnabled = true;
	
	/// <summary>
	/// Unlike the base handler, leaving the button marks it checked, so it keeps the over image
	/// after the pointer has gone.
	/// </summary>
	void OnMouseExit() 
	{
		mouseOver = false;
		buttonChecked = true;
		ChangeCurrentImage();	
	}
	
	void OnMouseOver()
	{
		PressMoveAction();
	}
	
	public override void ClickAction() 
	{
		GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuIslandBuildings>().SetBuildingId(buildingId);
	}
	
	public override void PressMoveAction()
	{
		GameObject.Find("GUI-ISLAND-BUILDINGS").GetComponent<MenuIslandBuildings>().SetBuildingId(buildingId);
	}
}
