using UnityEngine;

public class CameraFollow : MonoBehaviour
{

	public GameObject	character;
	
	// Use this for initialization
	void Awake()
	{
	
	}
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	/// <summary>
	/// Aiming in LateUpdate follows whatever moved the character during Update this frame.
	/// </summary>
	void LateUpdate()
	{
		transform.LookAt(character.transform.position);
	}
}
