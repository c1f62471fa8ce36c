using UnityEngine;

public class IslandWaterAnimation : MonoBehaviour {
	
	public float phase;
	
	// Update is called once per frame
	void Update () {
		// Scale swings between 40 and 46; phase offsets each instance's pulse.
		var myNewScale= Mathf.Sin(SeaEmpire3Engine.globalGameTime+phase)*3+43;
		transform.localScale=new Vector3(myNewScale,myNewScale,myNewScale);
	}
}
