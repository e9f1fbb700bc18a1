using UnityEngine;

/// <summary>
/// Camera that renders into a texture the size of the screen (shown by a RawImage elsewhere).
/// </summary>
[RequireComponent(typeof(Camera))]
public class RtCamera : MonoBehaviour
{
	private RenderTexture _texture;

	void Start()
	{
		UpdateRTCamera();
	}

	/// <summary>
	/// Gives the camera a new target texture when the screen size differs from the current one,
	/// for instance after a resolution change.
	/// </summary>
	public void UpdateRTCamera()
	{
		Camera cam = GetComponent<Camera>();
		if (_texture != null && _texture.width == Screen.width && _texture.height == Screen.height)
		{
			cam.targetTexture = _texture;
			return;
		}

		RenderTexture old = _texture;
		_texture = new RenderTexture(Screen.width, Screen.height, 24);
		cam.targetTexture = _texture;
		if (old != null)
			Destroy(old);
	}

	void OnDestroy()
	{
		if (_texture != null)
			Destroy(_texture);
	}
}
