using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.Texture2D under Texture. New takes the width and height, like Unity's two-
/// argument constructor.
/// </summary>
public class Texture2DWrap
{
	private static Type classType = typeof(UnityEngine.Texture2D);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTexture2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Texture is the super, so members registered on it resolve for Texture2D
		// too.
		lua.RegistLib("UnityEngine.Texture2D", typeof(UnityEngine.Texture2D), methods, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateTexture2D(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Width and height; script numbers are truncated to int.
		if (count == 2)
		{
			UnityEngine.Texture2D obj = new UnityEngine.Texture2D((int)lua.Translator.ToNumber(1), (int)lua.Translator.ToNumber(2));
			lua.Translator.Push(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Texture2D.New");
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
