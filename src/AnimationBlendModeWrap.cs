/*
 * Exposes UnityEngine.AnimationBlendMode to Lua as a read-only enum table: each member is a field
 * whose getter pushes the boxed value and whose setter is null, and RegistLib is given no base
 * type.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;

public class AnimationBlendModeWrap
{
	static LuaField[] enums = new LuaField[]
	{
		new LuaField("Blend", get_Blend, null),
		new LuaField("Additive", get_Additive, null),
	};

	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Regist(Lua lua)
	{
		lua.RegistLib("UnityEngine.AnimationBlendMode", typeof(AnimationBlendMode), methods, enums, null);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Blend(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push((Enum)AnimationBlendMode.Blend);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Additive(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push((Enum)AnimationBlendMode.Additive);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push(typeof(AnimationBlendMode));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
		Lua lua = Lua.Inst;
		// The Lua number is truncated to int and cast directly, so any integer yields an
		// AnimationBlendMode, e.g. 1.7 becomes 1.
		var arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		var o = (AnimationBlendMode)arg0;
		lua.Translator.Push((Enum)o);
		return 1;
	}
}
