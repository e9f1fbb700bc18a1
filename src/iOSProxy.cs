/*
 * Receives messages from native iOS code and passes each one to every registered C# handler. init
 * creates the handler list and attaches this component to the object named StartUp. On Awake, the
 * component passes its object's name to the native side through initCallBackReceiver. Handlers can
 * only be added after init has run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public class iOSProxy : MonoBehaviour
{

	const string GAME_OBJECT_NAME = "StartUp";

	static iOSProxy _instance = null;

	#region iOS native function

	[DllImport ("__Internal")]
	public static extern void initCallBackReceiver (string name);	

	[DllImport ("__Internal")]
	public static extern void iOS_initSDK();

	[DllImport ("__Internal")]
	public static extern void iOS_login();

	[DllImport ("__Internal")]
	public static extern void iOS_loginOut();
	
	#endregion
	
	
	#region c# function interface
	static List<Action<string>> iOSCallBackList = null;
	
	/// <summary>
	/// Calls handlers in the order they were added, skipping null entries.
	/// </summary>
	public void OniOSCallback(string msg)
	{
		Debugger.Log (">>> Objc Call Unity function >>>  " + msg);
		int cb_len = iOSCallBackList.Count;
		Action<string> cb = null;
		for (int i = 0; i < cb_len; i++) {
			cb = iOSCallBackList[i];
			if (cb != null) {
				cb(msg);
			}
		}
	}

	private void Awake()
	{
		UnityEngine.Debug.Log ("SDKBaseManager Awake");
		doAwake ();

	}
	
	/// <summary>
	/// Virtual so a subclass can change what happens on Awake.
	/// </summary>
	protected virtual void doAwake()
	{
		initCallBackReceiver (transform.name);
	}

	public static void init()
	{
		if (null == iOSCallBackList) {
			iOSCallBackList = new List<Action<string>>();
		}
		AddToGameObject ();
	}


	static void AddToGameObject()
	{
		if (null != _instance) {
			return ;
		}
		GameObject root = GameObject.Find (GAME_OBJECT_NAME);
		if (null == root) {
            Debugger.LogError("Could not found gameobject,where name is StartUp");
			return ;
		}
		
		// Reuses an existing component on StartUp or adds one; adding it runs its Awake, which
		// registers the receiver.
		_instance = (iOSProxy)root.GetComponent <iOSProxy>();

		if (null == _instance) {
			_instance = (iOSProxy)root.AddComponent <iOSProxy>();
		}
	}
	
	
	public static void AddCallBack_Objc2Unity(Action<string> csharp_func)
	{
		if (null == iOSCallBackList) {
            // Without init, the handler is not stored and only an error is logged.
            Debugger.LogError("Please init iOSProxy first !");
			return ;
		}
		
		iOSCallBackList.Add(csharp_func);
	}
	
	
	#endregion
}
