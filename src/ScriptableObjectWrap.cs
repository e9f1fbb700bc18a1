using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.ScriptableObject, the super of the game's data assets (StringHolder,
/// LightMapAsset).
/// </summary>
public class ScriptableObjectWrap
{
	private static Type classType = typeof(UnityEngine.ScriptableObject);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateScriptableObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Object is the super, so members registered on it resolve for
		// ScriptableObject too.
		lua.RegistLib("UnityEngine.ScriptableObject", typeof(UnityEngine.ScriptableObject), methods, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateScriptableObject(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.ScriptableObject obj = UnityEngine.ScriptableObject.CreateInstance<UnityEngine.ScriptableObject>();
			lua.Translator.Push(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: ScriptableObject.New");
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
