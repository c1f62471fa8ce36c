/*
 * Pushes the rigidbody along +z with a constant force each frame until its speed, measured from
 * frame displacement, first reaches speedMax. maxReached then latches and no more force is
 * applied.
 */
using UnityEngine;

public class Force : MonoBehaviour {
	
	public float force;
	public float speed; 
	private Vector3 lastPosition;
	public bool maxReached;
	public float speedMax=1;
	
	
	// Use this for initialization
	void Start () {
		maxReached =false;
		lastPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		speed = Vector3.Distance(transform.position, lastPosition) / Time.deltaTime;
		if (maxReached == false && speed < speedMax) {
			
			GetComponent<Rigidbody>().AddForce(new Vector3(0,0,force));
		} else {
			maxReached =true; 
		}
		lastPosition = transform.position;
	}
}
