using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.GameObject. New makes an empty object, optionally named; everything else
/// scripts do with game objects goes through the extension wraps.
/// </summary>
public class GameObjectWrap
{
	private static Type classType = typeof(UnityEngine.GameObject);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGameObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Object is the super, so members registered on it resolve for GameObject
		// too.
		lua.RegistLib("UnityEngine.GameObject", typeof(UnityEngine.GameObject), methods, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateGameObject(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject();
			lua.Translator.Push(obj);
			return 1;
		}
		// One argument is the name of the new object.
		if (count == 1)
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject(lua.Translator.ToString(1));
			lua.Translator.Push(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: GameObject.New");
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
