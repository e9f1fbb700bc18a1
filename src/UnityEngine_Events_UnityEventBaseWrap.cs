using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.Events.UnityEventBase, the super of UnityEvent and of every
/// UnityEvent<T...> wrap.
/// </summary>
public class UnityEngine_Events_UnityEventBaseWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEventBase);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_Events_UnityEventBase),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for UnityEventBase too.
		lua.RegistLib("UnityEngine.Events.UnityEventBase", typeof(UnityEngine.Events.UnityEventBase), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_Events_UnityEventBase(LuaState L)
	{
		// UnityEventBase is abstract, so scripts cannot create one; New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEventBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
