/*
 * Forces one render queue value onto every material of the skinned meshes under this object, once,
 * when the object starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MatRenderQueue : MonoBehaviour {

	public int render_queue = 1000;

	// Use this for initialization
	void Start () {
		Update_Render_Queue();
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void Update_Render_Queue()
	{
		// Only SkinnedMeshRenderers are covered, including one on this object itself. Plain
		// MeshRenderers are left alone.
		SkinnedMeshRenderer[] meshs = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer> ();

		foreach (SkinnedMeshRenderer mesh in meshs) {
			// sharedMaterials are the material assets themselves, so every other renderer that
			// uses them gets the same queue.
			Material[] mats = mesh.sharedMaterials;

			foreach (Material mat in mats) {
				// With the default of 1000, the tag becomes "Transparent+1000" and renderQueue
				// becomes 1000.
				mat.SetOverrideTag ("Queue", "Transparent+" + render_queue);
				mat.renderQueue = render_queue;
				Debug.Log ("------" + mat.GetTag ("Queue", true));
			}
		}
	}
}
