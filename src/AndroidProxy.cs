using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bridge to the Android (Java) side, written like iOSProxy: calls go to the static methods of the
/// Java bridge class, and the Java side answers with UnitySendMessage(name of this object,
/// "OnAndroidCallback", msg), which reaches every registered callback.
/// </summary>
public class AndroidProxy : MonoBehaviour
{

	const string GAME_OBJECT_NAME = "StartUp";

	// The Java class of the game's Android plugin that receives the calls.
	const string JAVA_BRIDGE_CLASS = "com.game.sdk.AndroidProxy";

	static AndroidProxy _instance = null;

	#region c# function interface
	static List<Action<string>> androidCallBackList = null;

	/// <summary>
	/// Every registered callback gets the raw message in registration order; one that throws is
	/// logged and the rest still get it. The list is null until init runs.
	/// </summary>
	public void OnAndroidCallback(string msg)
	{
		Debugger.Log (">>> Java Call Unity function >>>  " + msg);
		int cb_len = androidCallBackList.Count;
		Action<string> cb = null;
		for (int i = 0; i < cb_len; i++) {
			cb = androidCallBackList[i];
			if (cb != null) {
				try {
					cb(msg);
				} catch (Exception e) {
					Debugger.LogError("Android callback failed on " + msg + ": " + e.Message);
				}
			}
		}
	}

	private void Awake()
	{
		doAwake ();
	}

	protected virtual void doAwake()
	{
		// The Java side needs this object's name to send messages back to it.
		CallAndroidFunction ("initCallBackReceiver", transform.name);
	}

	public static void init()
	{
		if (null == androidCallBackList) {
			androidCallBackList = new List<Action<string>>();
		}
		AddToGameObject ();
	}

	/// <summary>
	/// Puts the component on the object named StartUp, reusing one already there. If that object is
	/// missing, nothing is attached and no messages arrive.
	/// </summary>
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

		_instance = root.GetComponent <AndroidProxy>();

		if (null == _instance) {
			_instance = root.AddComponent <AndroidProxy>();
		}
	}

	public static void AddCallBack_CSharp(Action<string> csharp_func)
	{
		if (null == androidCallBackList) {
			Debugger.LogError("Please init AndroidProxy first !");
			return ;
		}

		androidCallBackList.Add(csharp_func);
	}

	public static void CallAndroidFunction(string method, params object[] args)
	{
		using (AndroidJavaClass bridge = new AndroidJavaClass (JAVA_BRIDGE_CLASS)) {
			bridge.CallStatic (method, args);
		}
	}

	public static T CallAndroidFunctionT<T>(string method, params object[] args)
	{
		using (AndroidJavaClass bridge = new AndroidJavaClass (JAVA_BRIDGE_CLASS)) {
			return bridge.CallStatic<T> (method, args);
		}
	}

	#endregion
}
