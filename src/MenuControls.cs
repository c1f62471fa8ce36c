/*
 * Per-frame touch and key handling for the menus: a drag past SeaEmpire3Menus.movementThreshold or
 * any two-finger touch raises a flag, and while a flag is set every touched frame calls
 * SetClicked.
 */
using UnityEngine;

public class MenuControls : MonoBehaviour
{
	private Vector2 movementStart = new Vector2(0.0f, 0.0f);
	
	void LateUpdate () {
		
		if (Input.touchCount > 0)
		{
			if (Input.touchCount == 1){
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					movementStart = Input.GetTouch(0).position;
				}
				if (Input.GetTouch(0).phase == TouchPhase.Moved) {
					Vector2 delta = Input.GetTouch(0).position - movementStart;
					if(delta.magnitude >= SeaEmpire3Menus.movementThreshold){
						SeaEmpire3Menus.movingView = true;
					}				   
				}
			}
			if(Input.touchCount == 2){
				SeaEmpire3Menus.multiTouching = true;
			}
			if(SeaEmpire3Menus.multiTouching || SeaEmpire3Menus.movingView){
				SeaEmpire3Menus.SetClicked();
			}
		}
		// Escape acts as the back button, and the Menu key opens menu 503, the same menu
		// ButSettings queues.
		if(Input.anyKey){
	        if (Input.GetKeyDown(KeyCode.Escape)) {
				SeaEmpire3Menus.BackButtonPressed();
			}
			if (Input.GetKeyDown(KeyCode.Menu)) {
				SeaEmpire3Menus.AddMenuToShow(503);
			}
	 	}
	}

}
