using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.UI.GridLayoutGroup under LayoutGroup.
/// </summary>
public class UnityEngine_UI_GridLayoutGroupWrap
{
	private static Type classType = typeof(UnityEngine.UI.GridLayoutGroup);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_GridLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.UI.LayoutGroup is the super, so members registered on it resolve for
		// GridLayoutGroup too.
		lua.RegistLib("UnityEngine.UI.GridLayoutGroup", typeof(UnityEngine.UI.GridLayoutGroup), methods, fields, typeof(UnityEngine.UI.LayoutGroup));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_GridLayoutGroup(LuaState L)
	{
		// GridLayoutGroup is a component: instances come from AddComponent or GetComponent, so
		// New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.UI.GridLayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;

		lua.CheckArgsCount(2);
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// UnityEngine.Object's == is used, so a destroyed object compares equal to nil.
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
