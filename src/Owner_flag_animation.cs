using UnityEngine;

public class Owner_flag_animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Unity's mesh property gives this object its own mesh, so other flags are unaffected.
		Mesh mesh = GetComponent<MeshFilter>().mesh; 
		 
		// Build vertices
		Vector3[] verts = mesh.vertices;
		for (int i = 0; i < verts.Length; i++){ 
			// x is recomputed from z rather than offset, so the wave never drifts; amplitude is
			// ±2.
			verts[i].x=Mathf.Sin(SeaEmpire3Engine.globalGameTime*6+verts[i].z*2)*2;
		}
		mesh.vertices = verts; 
	}
}
