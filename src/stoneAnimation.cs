using UnityEngine;

public class stoneAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// One degree per frame, so spin speed depends on frame rate.
		transform.Rotate(
				Vector3.up,	1.0f
			);
	}
}
