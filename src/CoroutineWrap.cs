using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.Coroutine under YieldInstruction. Coroutines only come from StartCoroutine
/// (no public constructor), so New only raises an error.
/// </summary>
public class CoroutineWrap
{
	private static Type classType = typeof(UnityEngine.Coroutine);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCoroutine),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.YieldInstruction is the super, so members registered on it resolve for
		// Coroutine too.
		lua.RegistLib("UnityEngine.Coroutine", typeof(UnityEngine.Coroutine), methods, fields, typeof(UnityEngine.YieldInstruction));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateCoroutine(LuaState L)
	{
		// Coroutine has no public constructor, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.Coroutine class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
