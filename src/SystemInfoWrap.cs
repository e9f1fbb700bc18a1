using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.SystemInfo. It only holds static members, so there is nothing to
/// construct.
/// </summary>
public class SystemInfoWrap
{
	private static Type classType = typeof(UnityEngine.SystemInfo);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSystemInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for SystemInfo too.
		lua.RegistLib("UnityEngine.SystemInfo", typeof(UnityEngine.SystemInfo), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateSystemInfo(LuaState L)
	{
		// SystemInfo only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.SystemInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
