/*
 * Exposes StringHolder to Lua scripts. Regist installs a constructor, a type query, an equality
 * metamethod and a read-write content field. Each callback reads its arguments from the Lua stack,
 * converts them through the shared Lua.Inst translator, and pushes its results back. Each one
 * returns how many values it left on the stack, following the Lua C function convention.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;
using Object = UnityEngine.Object;
using NLua;
using Debug = UnityEngine.Debug;

public class StringHolderWrap
{
	private static Type classType = typeof(StringHolder);

	/// <summary>
	/// Must run before scripts use StringHolder. The library is registered with ScriptableObject
	/// passed as its base type.
	/// </summary>
	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateStringHolder ),
 new LuaMethod("GetClassType", GetClassType ),
 new LuaMethod("__eq", Lua_Eq ),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("content", get_content, set_content ),
		};

		lua.RegistLib("StringHolder", typeof(StringHolder), regs, fields, typeof(UnityEngine.ScriptableObject));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateStringHolder(LuaState L)
	{
		var translator = Lua.Inst;

		int count = LuaLib.LuaGetTop(L);

		// New accepts no arguments. The instance comes from ScriptableObject.CreateInstance,
		// because ScriptableObjects are not built with new.
		if (count == 0)
		{
			var obj = ScriptableObject.CreateInstance<StringHolder>();
			translator.Translator.Push(obj);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: StringHolder.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{

		Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_content(LuaState L)
	{
		var translator = Lua.Inst;
		StringHolder obj = translator.Translator.ToObject<StringHolder>(1);

		if (obj == null)
		{
			var t = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index content on a nil(c#) value");
		}
		translator.Translator.Push(obj.content);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_content(LuaState L)
	{
		var translator = Lua.Inst;
		object o;

		o = translator.Translator.ToObject(1);
		StringHolder obj = translator.Translator.ToObject<StringHolder>(1);

		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index content on a nil(c#) value");
		}
		// Argument 2 is converted to a string array, so a Lua table such as {"a","b"} becomes a
		// two-element content.
		obj.content = translator.Translator.ToArray<string>(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var translator = Lua.Inst;
		translator.CheckArgsCount(2);

		
		var lhs = translator.Translator.ToObject(1) as Object;
		var rhs = translator.Translator.ToObject(2) as Object;

		// Uses Unity's overloaded equality, under which a destroyed object compares equal to null.
		// Arguments that are not a UnityEngine.Object become null after the as cast.
		var result = lhs == rhs;

		translator.Translator.Push(result);
		return 1;
	}
}
