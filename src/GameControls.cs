/*
 * Moves, zooms and tilts the camera it is attached to from touch, mouse wheel and keys, and finds
 * the object under a touch. LateUpdate reads input each frame: one finger or the axis keys pan in
 * world X/Z, then CheckCameraBorders clamps the result to the limits from SetCameraMovement.
 * Two-finger pinches and the wheel change the height, and each height change also recomputes the
 * pitch. Dragging and pinching set shared flags on SeaEmpire3Menus.
 */
using UnityEngine;
using System;

public class GameControls : MonoBehaviour {
	/// <summary>
	/// Screen position where the current single touch began. A drag pans only once the finger is at
	/// least SeaEmpire3Menus.movementThreshold away from it.
	/// </summary>
	Vector2 movementStart = new Vector2(0,0);
	float speedTouch = 4.0f;
	float speedKey = 10.0f;
	/// <summary>
	/// Vector between the two fingers on the previous pinch frame; the change in its length drives
	/// the zoom.
	/// </summary>
	Vector2 lastPinchSpan = new Vector2(0,0);
	/// <summary>
	/// Camera height (world Y) range for pinch and wheel zoom; cameraZoomMax is also the divisor in
	/// the pitch formula.
	/// </summary>
	float cameraZoomMin = 7.0f;
	float cameraZoomMax = 30.0f;
	float cameraAngleMin = 35.0f;
	float cameraAngleMax = 75.0f;
	
	/// <summary>
	/// The Y pair limits world Z, not Y.
	/// </summary>
	float cameraPosXmin = -1.0f;
	float cameraPosXmax = 1.0f;
	float cameraPosYmin = -1.0f;
	float cameraPosYmax = 1.0f;
	
	
	
	/// <summary>
	/// Reads touch 0 without checking the touch count, so callers need an active touch. Returns
	/// null if the camera is inactive, if the touch is outside its viewport, or if the ray hits no
	/// collider.
	/// </summary>
	public static GameObject GetClickedItem(Camera camera)
	{
		if(!camera.gameObject.activeSelf)
			return null;
		
		
		Vector2 location = Input.GetTouch( 0 ).position;
		
	    if (!camera.pixelRect.Contains(location))
	        return null;

		Ray ray = camera.ScreenPointToRay(location);

	    RaycastHit hit;
	    if (Physics.Raycast(ray, out hit))
		{
			return hit.collider.gameObject;
		}

	    return null;
	}
	
	
	
	/// <summary>
	/// The Y limits are stored 10 units lower and applied to Z, so yMin 0 and yMax 40 allow Z from
	/// -10 to 30.
	/// </summary>
	public void SetCameraMovement(float xMin, float yMin, float xMax, float yMax)
	{
		cameraPosXmin = xMin;
		cameraPosXmax = xMax;
		cameraPosYmin = yMin - 10.0f;
		cameraPosYmax = yMax - 10.0f;
	}
	
	
	
	void CheckCameraBorders()
	{
		if(this.transform.position.x < cameraPosXmin)
			this.transform.position = new Vector3(cameraPosXmin, this.transform.position.y, this.transform.position.z);
		if(this.transform.position.x > cameraPosXmax)
			this.transform.position = new Vector3(cameraPosXmax, this.transform.position.y, this.transform.position.z);
		
		if(this.transform.position.z < cameraPosYmin)
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, cameraPosYmin);
		if(this.transform.position.z > cameraPosYmax)
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, cameraPosYmax);
	}
	
	
	
	void LateUpdate()
	{
		if(SeaEmpire3Menus.menuVisible == 0)
		{
			if (Input.touchCount>0)
			{
				if(Input.touchCount==1)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began) 
					{
						movementStart = Input.GetTouch(0).position;
					}
					else if (Input.GetTouch (0).phase == TouchPhase.Moved)
			        {
						Vector2 delta = Input.GetTouch(0).position - movementStart;
						if(delta.magnitude >= SeaEmpire3Menus.movementThreshold)
						{
							SeaEmpire3Menus.movingView = true;
							
							Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
							// Moves against the finger's per-frame delta: a 20-pixel drag to the
							// right at deltaTime 0.02 moves the camera 20*0.02*4 = 1.6 units left.
							transform.Translate(-touchDeltaPosition.x * Time.deltaTime*speedTouch, 0, -touchDeltaPosition.y * Time.deltaTime*speedTouch, Space.World);
							CheckCameraBorders();
						}
			        }
				}

				if(SeaEmpire3Menus.multiTouching || SeaEmpire3Menus.movingView)
					SeaEmpire3Menus.SetClicked();
			}
	        if (Input.touchCount==2)
	        {
	             // A newly placed finger only resets the reference span, so the first frame of a
	             // pinch never zooms.
	             if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
	             {
	                    SeaEmpire3Menus.multiTouching = true;
					 	lastPinchSpan = Input.GetTouch(0).position - Input.GetTouch(1).position;
	             }
	             else
	             {
	                 Vector2 pinchSpan = Input.GetTouch(0).position - Input.GetTouch(1).position;
					 // Closing the fingers raises the camera: a span going from 200 to 150 at
					 // deltaTime 0.02 gives toZoom 1.0. The next checks trim it so the height
					 // stays within 7 to 30.
					 float toZoom = (lastPinchSpan.magnitude-pinchSpan.magnitude)*Time.deltaTime;
					 if((transform.position.y + toZoom) > cameraZoomMax)
						 toZoom = cameraZoomMax - transform.position.y;
					 if((transform.position.y + toZoom) < cameraZoomMin)
						 toZoom = cameraZoomMin - transform.position.y;
						 
					 transform.Translate(0, toZoom, 0, Space.World);
					 // At height 7 the pitch is 35 + 40*7/30 ≈ 44.3 degrees; at height 30 it is
					 // 75.
					 transform.rotation = Quaternion.Euler(cameraAngleMin + ((cameraAngleMax-cameraAngleMin)*transform.position.y)/cameraZoomMax, 0,0);
					 lastPinchSpan = pinchSpan;
	             }
			 }
			if (Input.GetAxis("Mouse ScrollWheel") < 0) // back
			{
				float toZoom = -1.0f;
				if((transform.position.y + toZoom) < cameraZoomMin)
					toZoom = cameraZoomMin - transform.position.y;
					 
				transform.Translate(0, toZoom, 0, Space.World);
				transform.rotation = Quaternion.Euler(cameraAngleMin + ((cameraAngleMax-cameraAngleMin)*transform.position.y)/cameraZoomMax, 0,0);
			}
			if (Input.GetAxis("Mouse ScrollWheel") > 0) // forward
			{
				float toZoom = 1.0f;
				if((transform.position.y + toZoom) > cameraZoomMax)
					toZoom = cameraZoomMax - transform.position.y;
					 
				transform.Translate(0, toZoom, 0, Space.World);
				transform.rotation = Quaternion.Euler(cameraAngleMin + ((cameraAngleMax-cameraAngleMin)*transform.position.y)/cameraZoomMax, 0,0);
			}
		}
		
		
		if(Input.anyKey)
		{
			// Keyboard panning needs a game id of 0 or more and no open menu. Escape and the Menu
			// key work even while a menu is shown.
			if(SeaEmpire3Engine.currentGameId >= 0 && SeaEmpire3Menus.menuVisible == 0)
			{
				transform.Translate(Input.GetAxis("Horizontal") * Time.deltaTime*speedKey, 0, Input.GetAxis("Vertical") * Time.deltaTime*speedKey, Space.World);
				CheckCameraBorders();
			}
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				SeaEmpire3Menus.BackButtonPressed();
			}
			if (Input.GetKeyDown(KeyCode.Menu))
			{
				SeaEmpire3Menus.AddMenuToShow(92);
			}
		}
	}
}
