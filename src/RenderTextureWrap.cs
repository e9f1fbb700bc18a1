using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.RenderTexture under Texture. New takes width, height and depth, like
/// Unity's three-argument constructor.
/// </summary>
public class RenderTextureWrap
{
	private static Type classType = typeof(UnityEngine.RenderTexture);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRenderTexture),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Texture is the super, so members registered on it resolve for RenderTexture
		// too.
		lua.RegistLib("UnityEngine.RenderTexture", typeof(UnityEngine.RenderTexture), methods, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateRenderTexture(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Width, height and depth-buffer bits.
		if (count == 3)
		{
			UnityEngine.RenderTexture obj = new UnityEngine.RenderTexture((int)lua.Translator.ToNumber(1), (int)lua.Translator.ToNumber(2), (int)lua.Translator.ToNumber(3));
			lua.Translator.Push(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: RenderTexture.New");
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
