using UnityEngine;

public class flag_menu_anim : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Mesh mesh = GetComponent<MeshFilter>().mesh; 

		// Build vertices
		Vector3[] verts = mesh.vertices;
		for (int i = 0; i < verts.Length; i++){ 
		    // Uses Time.fixedTime, not globalGameTime; y is overwritten from x with amplitude
		    // ±0.2.
		    verts[i].y=Mathf.Sin(Time.fixedTime*3+verts[i].x*2)*0.2f;
		}
		mesh.vertices = verts; 
	}
}
