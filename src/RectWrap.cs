using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers the UnityEngine.Rect struct as a root class. Rects reach Lua boxed, through PushValue.
/// </summary>
public class RectWrap
{
	private static Type classType = typeof(UnityEngine.Rect);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRect),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No super: this is a root class in Lua.
		lua.RegistLib("UnityEngine.Rect", typeof(UnityEngine.Rect), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateRect(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			UnityEngine.Rect obj = new UnityEngine.Rect();
			lua.Translator.PushValue(obj);
			return 1;
		}
		// x, y, width, height.
		if (count == 4)
		{
			UnityEngine.Rect obj = new UnityEngine.Rect((float)lua.Translator.ToNumber(1), (float)lua.Translator.ToNumber(2), (float)lua.Translator.ToNumber(3), (float)lua.Translator.ToNumber(4));
			lua.Translator.PushValue(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Rect.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
