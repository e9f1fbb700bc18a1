using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.Application. It only holds static members, so there is nothing to
/// construct.
/// </summary>
public class ApplicationWrap
{
	private static Type classType = typeof(UnityEngine.Application);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateApplication),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for Application too.
		lua.RegistLib("UnityEngine.Application", typeof(UnityEngine.Application), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateApplication(LuaState L)
	{
		// Application only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.Application class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
