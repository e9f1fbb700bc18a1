using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.Resources. It only holds static members, so there is nothing to construct.
/// </summary>
public class ResourcesWrap
{
	private static Type classType = typeof(UnityEngine.Resources);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateResources),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for Resources too.
		lua.RegistLib("UnityEngine.Resources", typeof(UnityEngine.Resources), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateResources(LuaState L)
	{
		// Resources only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.Resources class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
