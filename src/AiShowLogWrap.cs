/*
 * Exposes AiShowLog to Lua as the library "AiShowLog" with MonoBehaviour as its base type. Regist
 * passes tables of native callbacks for methods and the SHOW_AI_LOG field to RegistLib. Each
 * callback reads its arguments from the Lua stack through the shared Lua.Inst translator and
 * returns the number of values it pushed.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;

public class AiShowLogWrap
{
	private static Type classType = typeof(AiShowLog);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAiShowLog),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Log", Log),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("SHOW_AI_LOG", get_SHOW_AI_LOG, set_SHOW_AI_LOG),
		};

		lua.RegistLib("AiShowLog", typeof(AiShowLog), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int _CreateAiShowLog(LuaState L)
	{
		// Calling New from Lua raises a Lua error and creates no instance.
		NLua.LuaLib.LuaLError(L, "AiShowLog class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_SHOW_AI_LOG(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Slot 1 is the instance the field is read from; a nil or non-AiShowLog value gives null
		// and raises a Lua error.
		AiShowLog obj = lua.Translator.ToObject<AiShowLog>(1);

		if (obj == null)
		{
			NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index SHOW_AI_LOG on a nil(c#) value");
		}

		lua.Translator.Push(obj.SHOW_AI_LOG);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int set_SHOW_AI_LOG(LuaState L)
	{
		Lua lua = Lua.Inst;
		object o = lua.Translator.ToObject(1);
		AiShowLog obj = lua.Translator.ToObject<AiShowLog>(1);

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index SHOW_AI_LOG on a nil(c#) value");
		}

		obj.SHOW_AI_LOG = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int Log(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);
		// Slot 1 holds the message and every later slot is a further argument: with a message and
		// two extras the top is 3, so ToAll(2, 2) gathers those two.
		String message = lua.Translator.GetString(1);
		object[] args = lua.Translator.ToAll(2, count - 1);
		AiShowLog.Log(message, args);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// Both operands are cast to UnityEngine.Object so that == uses Unity's comparison; any
		// other type becomes null.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
