/*
 * Ping-pongs the material texture through phases 0,1,2,3,2,1, five steps per unit of global game
 * time.
 */
using UnityEngine;

public class AnimWater : MonoBehaviour
{
	public Texture2D[] phases;
	int phase;

	Mesh msh;

	public AnimWater() {}
	void Start () {}
	void Update () {
		phase=((int)(SeaEmpire3Engine.globalGameTime *5))%6;
		if (phase>3)
			phase=6-phase;
		GetComponent<Renderer>().material.mainTexture=phases[phase];
	}
	
}
