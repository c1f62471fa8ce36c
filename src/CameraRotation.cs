/*
 * Orbits the camera around the origin at 3 degrees per second, rotating a fixed offset by a
 * 10-degree pitch and the current yaw, and aims it at the centre.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {
	
	private Quaternion rotation;
	private Vector3 orbitOffset;
	private float currentRotation;
	private Vector3 orbitCenter;
	
	// Use this for initialization
	void Start () {
		orbitOffset=new Vector3(-10,12,0);
		orbitCenter=new Vector3(0,0,0);
		currentRotation=-90;
	}
	
	// Update is called once per frame
	void Update () {
		currentRotation+=Time.deltaTime*3;
		currentRotation=currentRotation%360;
		rotation.eulerAngles=new Vector3(10,currentRotation,0);
		transform.position=rotation*orbitOffset;
		transform.LookAt(orbitCenter);
	}
}
