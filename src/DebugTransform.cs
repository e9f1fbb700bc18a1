/*
 * Copies the object's world and local position, and its screen point through uiCamera, into public
 * fields on Awake and every frame so they can be read in the Inspector.
 */
using UnityEngine;

public class DebugTransform : MonoBehaviour {

	public Vector3 world_pos;
	public Vector3 local_pos;
	public Vector3 screen_pos;

	public Camera uiCamera;

	// Use this for initialization
	void Awake () {
		world_pos = gameObject.transform.position;
		local_pos = gameObject.transform.localPosition;
		// Without a camera, screen_pos keeps its last value. The z of the result is the distance
		// from the camera.
		if(uiCamera != null){
			screen_pos = uiCamera.WorldToScreenPoint(world_pos);
		} 
	}
	
	// Update is called once per frame
	void Update () {
		world_pos = gameObject.transform.position;
		local_pos = gameObject.transform.localPosition;
		if(uiCamera != null){
			screen_pos = uiCamera.WorldToScreenPoint(world_pos);
		} 
	}


}
