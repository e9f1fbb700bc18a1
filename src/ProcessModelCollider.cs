/*
 * While something is inside this object's trigger, lowers the "_Alpha" shader float on all of its
 * renderers' materials to 0.3, and sets it back to 1 when that thing leaves. The renderers are
 * collected once, in Start.
 */
using UnityEngine;

public class ProcessModelCollider : MonoBehaviour {

	private SkinnedMeshRenderer[] smrs;
	private MeshRenderer[] mrs;
	// Use this for initialization
	void Start () {
		// Renderers added under this object after Start are not affected.
		smrs = gameObject.GetComponentsInChildren<SkinnedMeshRenderer> ();
		mrs = gameObject.GetComponentsInChildren<MeshRenderer> ();
	}
	
	void OnTriggerEnter(Collider other){
		SetAlpha (smrs, 0.3f);
		SetAlpha (mrs, 0.3f);
	}
	void OnTriggerExit(Collider other){
		SetAlpha (smrs, 1f);
		SetAlpha (mrs, 1f);
	}

	/// <summary>
	/// SkinnedMeshRenderer[] and MeshRenderer[] can both be passed here through array covariance.
	/// The shared material assets are changed, so other users of those materials change too.
	/// </summary>
	private void SetAlpha(Renderer[] rs,float alpha){
		if(rs==null)return;
		foreach (Renderer r in rs) {
			Material[] materials = r.sharedMaterials;
			foreach (Material material in materials) {
				material.SetFloat ("_Alpha", alpha);
			}
		}
	}
}
