using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.SleepTimeout, which only holds the NeverSleep/SystemSetting constants.
/// </summary>
public class SleepTimeoutWrap
{
	private static Type classType = typeof(UnityEngine.SleepTimeout);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSleepTimeout),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for SleepTimeout too.
		lua.RegistLib("UnityEngine.SleepTimeout", typeof(UnityEngine.SleepTimeout), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateSleepTimeout(LuaState L)
	{
		// SleepTimeout only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.SleepTimeout class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
