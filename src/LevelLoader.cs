/*
 * Starts scene loads from static calls and runs a Lua callback once the scene has loaded.
 * LoadLevelAsync runs its coroutine on Instance, so a LevelLoader must have run Awake first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

using NorneLix;
using Application = UnityEngine.Application;


public class LevelLoader: MonoBehaviour
{
	public static LevelLoader Instance = null;

	void Awake () 
	{
		Instance = this;
	}

	public static void UnloadScene(string levelName) 
	{
		SceneManager.UnloadScene (levelName);
	}

	public static void LoadLevelAsync(string levelName, LuaFunction callBack)
	{
		Instance.StartCoroutine (Instance.LoadLevel (levelName, callBack));
	}

	/// <summary>
	/// Waits for the async load to complete before calling back; an exception from the callback is
	/// logged, not rethrown.
	/// </summary>
	IEnumerator LoadLevel( string name , LuaFunction callBack)
	{
		AsyncOperation asyncOp = SceneManager.LoadSceneAsync(name);
		yield return asyncOp;

		{
			try
			{
				if(callBack != null)
				{
					Lua.Inst.CallFunctionWithoutRet(callBack);
				}
			}
			catch(Exception x)
			{
				//记录错误日志
				Debugger.LogError(string.Format("{0}:{1}",x.Message,x.StackTrace));
			}
		}
	}
}
