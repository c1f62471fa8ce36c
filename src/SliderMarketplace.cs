/*
 * Horizontal slider that maps a pointer position between two screen-relative bounds to an integer
 * from 0 to a given maximum. Every move rounds the value, repositions the knob and calls back
 * UpdateResourceCount on the object named GUI-ISLAND-MARKETPLACE.
 */
using UnityEngine;

//slider to select the quantity of resources to trade
public class SliderMarketplace:ButtonGeneral{
	private float posY;
	private float posMin,posMax;
	private float percent;
	
	private int valueMin,valueMax;
	private int value;
	
	/// <summary>
	/// Bounds scale with the parent: at scale 1 the track spans 0.38 to 0.73 of screen width;
	/// percent resets to 0.
	/// </summary>
	public void InitDimensions(int valMax){
		Transform trans=transform.parent.gameObject.transform;
		if(Screen.dpi<200 && Screen.width>1000){
			posY=0.7f*trans.localScale.y;
		}else{
			posY=0.47f*trans.localScale.y;
		}
		
		posMin=0.5f-0.12f*trans.localScale.x;
		posMax=0.5f+0.23f*trans.localScale.x;
		
		valueMin=0;
		percent=0;
		valueMax=valMax;
		
		//move slider to correct position
		MoveSliderToCurrentPosition();
	}
	
	//pressed while moving
	public override void PressMoveAction(){
		// Pixels become a screen fraction, then clamped; at width 1000, 555 px gives percent 0.5,
		// value 5 of 10.
		float posX=clickPosX/Screen.width;
		if(posX<posMin){posX=posMin;}
		if(posX>posMax){posX=posMax;}
		
		percent=(posX-posMin)/(posMax-posMin);
		MoveSliderToCurrentPosition();
	}
	
	/// <summary>
	/// Follows the pointer on each frame it hovers, unless disabled or multi-touching.
	/// </summary>
	void OnMouseOver(){
		if(!disabled && !SeaEmpire3Menus.multiTouching){
			clickPosX=Input.mousePosition.x;
			PressMoveAction();
		}
	}
	
	private void MoveSliderToCurrentPosition(){
		value=(int)Mathf.Round(valueMin+percent*(valueMax-valueMin));
		transform.position=new Vector3(posMin+percent*(posMax-posMin),posY,4);
		transform.FindChild("Text-SliderMarketplace").GetComponent< GUIText >().text=""+value;
		GameObject.Find("GUI-ISLAND-MARKETPLACE").GetComponent<MenuMarketplace>().UpdateResourceCount();
	}
	
	public void SetValue(int val){
		if(val<valueMin){val=valueMin;}
		if(val>valueMax){val=valueMax;}
		// With valueMax equal to valueMin the slider stays at its start.
		if(valueMax>valueMin){
			percent=(float)(val-valueMin)/(float)(valueMax-valueMin);
		}else{
			percent=0;
		}
		MoveSliderToCurrentPosition();
	}
	
	public int GetValue(){
		return value;
	}
}
