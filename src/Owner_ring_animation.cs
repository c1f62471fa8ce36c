using UnityEngine;

public class Owner_ring_animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// 10 degrees per second at a multiplier of 1, scaled by the game speed.
		transform.Rotate(0, Time.deltaTime*10*SeaEmpire3Engine.speedMultiplier, 0);
	}
}
