/*
 * Test harness with an on-screen GUI. Its buttons spawn copies of a template character at random
 * spots, toggle their Animators and tell each DressPlayer to add or remove animation. Awake finds
 * the object named "Camera", remembers its start position and hides the template. Spawned
 * characters are kept in a list that the two toggle buttons walk through.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SceneTestGui : MonoBehaviour
{
	public GameObject characterGo = null;
	GameObject mCamera = null;
	
	GameObject followTarget = null;
	
	int curCharacterNum = 0;
	
	Vector3 cameraInitPos;
	
	List<GameObject> characterList = new List<GameObject>();
	
	bool enableAnimator = true;
	
	void Awake()
	{
		mCamera = GameObject.Find("Camera");
		if( mCamera == null )
		{
			Debugger.LogError("no camera");
			// Without a camera Awake stops early, which leaves the template active and
			// cameraInitPos at zero.
			return;
		}
		cameraInitPos = mCamera.transform.position;
		characterGo.SetActive(false);
		curCharacterNum = 0;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void LateUpdate()
	{
		if( followTarget && mCamera )
		{
			mCamera.transform.LookAt( followTarget.transform.position );
			// The camera keeps its starting height, and its x and z become the target's minus its
			// own starting x and z; a target at (5,0,3) with a camera start of (1,10,-8) gives
			// (4,10,11).
			float tmpCamera_X = followTarget.transform.position.x - cameraInitPos.x;
			float tmpCamera_Z = followTarget.transform.position.z - cameraInitPos.z;
			mCamera.transform.position = new Vector3( tmpCamera_X, cameraInitPos.y, tmpCamera_Z );
		}
	}
	
	void OnGUI()
	{
		GUI.TextArea( new Rect(30, 0, 200, 30), "当前角色数量：" + curCharacterNum );
		if( GUI.Button( new Rect(30, 40, 100, 100), "add player") )
		{	
			AddCharacter();
		}
		if( GUI.Button( new Rect(150, 40, 100, 100), "Play Or Stop") )
		{	
			SetAnimatorEnable();
		}
		if( GUI.Button( new Rect(270, 40, 100, 100), "Add Or Remove") )
		{	
			AddOrRemoveAni();
		}
	}
	
	void AddCharacter()
	{
		if( characterGo == null )
			return;
		
		// Characters spawn at height 0.5, with x and z each random in [-10, 10].
		Vector3 tmpPos = new Vector3(0, 0.5f, 0);
		tmpPos.x = UnityEngine.Random.Range(-10f, 10f);
		tmpPos.z = UnityEngine.Random.Range(-10f, 10f);
		
		// The template was deactivated in Awake, so each copy is activated explicitly.
		GameObject character = GameObject.Instantiate( characterGo ) as GameObject;
		character.SetActive(true);
		character.transform.position = tmpPos;
		
		character.AddComponent<DressPlayer>();
		
		
		// The template must carry a RandomRun component, because rr would otherwise be null and
		// Run would throw.
		RandomRun rr = character.GetComponent<RandomRun>();
		rr.Run();
		
		characterList.Add( character );
		
		++curCharacterNum;
	}
	
	void SetAnimatorEnable()
	{
		// One shared flag flips on each click, so every listed character is set to the same state.
		enableAnimator = !enableAnimator;
		
		GameObject go = null;
		Animator ani = null;
		int tmpCount = characterList.Count;
		for( int i = 0; i < tmpCount; ++i )
		{
			go = characterList[i];
			// Destroyed characters stay in the list and compare equal to null, so they are
			// skipped.
			if( go == null )
			{
				continue;
			}
			
			ani = go.GetComponentInChildren<Animator> ();
			if( ani == null )
			{
				continue;
			}
			
			ani.enabled = enableAnimator;
		}
		
	}
	
	void AddOrRemoveAni()
	{
		GameObject go = null;
		DressPlayer ani = null;
		int tmpCount = characterList.Count;
		for( int i = 0; i < tmpCount; ++i )
		{
			go = characterList[i];
			if( go == null )
			{
				continue;
			}
			
			ani = go.GetComponentInChildren<DressPlayer> ();
			if( ani == null )
			{
				continue;
			}
			
			ani.AddOrRemoveAni();
		}
	}
	
}
