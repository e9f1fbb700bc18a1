/*
 * Exposes StringUtil to Lua with a constructor, a type query and GetLength, which forwards one
 * string argument to the static StringUtil.GetLength and pushes its result. No fields are
 * registered, and object is given as the base type.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;
using Object = UnityEngine.Object;
using NLua;
using Debug = UnityEngine.Debug;

public class StringUtilWrap
{
	private static Type classType = typeof(StringUtil);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New",            _CreateStringUtil ),
 new LuaMethod("GetClassType", GetClassType ),
 new LuaMethod("GetLength",    GetLength ),
		};

		LuaField[] fields = new LuaField[]
		{

		};

		lua.RegistLib("StringUtil", typeof(StringUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateStringUtil(LuaState L)
	{
		var translator = Lua.Inst;

		int count = LuaLib.LuaGetTop(L);

		// New takes no arguments; passing any argument raises a Lua error instead of constructing
		// an instance.
		if (count == 0)
		{
			var obj = new StringUtil();
			translator.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: StringUtil.New");
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{

		Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetLength(LuaState L)
	{
		var translator = Lua.Inst;
		// GetLength expects exactly one argument, the string at stack index 1.
		translator.CheckArgsCount(1);

		string s = translator.Translator.GetString(1);
		var result = StringUtil.GetLength(s);

		translator.Translator.Push(result);
		return 1;
	}
}
