using UnityEngine;

/// <summary>
/// No fields and empty callbacks, so the component adds no per-frame behaviour.
/// </summary>
public class VillageStones : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
