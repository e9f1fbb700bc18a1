using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.AssetBundle. Bundles only come from the load calls (AssetBundle has no
/// public constructor), so New only raises an error.
/// </summary>
public class AssetBundleWrap
{
	private static Type classType = typeof(UnityEngine.AssetBundle);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssetBundle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Object is the super, so members registered on it resolve for AssetBundle
		// too.
		lua.RegistLib("UnityEngine.AssetBundle", typeof(UnityEngine.AssetBundle), methods, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateAssetBundle(LuaState L)
	{
		// AssetBundle has no public constructor, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.AssetBundle class does not have a constructor function");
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
