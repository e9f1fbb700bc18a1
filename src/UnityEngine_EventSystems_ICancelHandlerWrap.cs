/*
 * Lets Lua scripts call OnCancel on an object implementing Unity's ICancelHandler, using the same
 * shape as the other handler-interface wrappers. It provides a New entry that raises a Lua error,
 * a GetClassType that returns the cached Type, and one forwarding method. OnCancel expects the
 * receiver plus a BaseEventData, so it accepts more event data types than the drag wrapper does.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;

public class UnityEngine_EventSystems_ICancelHandlerWrap
{
	public UnityEngine_EventSystems_ICancelHandlerWrap()
	{
	}

	static Type classType = typeof(UnityEngine.EventSystems.ICancelHandler);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_ICancelHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnCancel", OnCancel),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Registers an empty field array and passes null as the parent type.
		lua.RegistLib("UnityEngine.EventSystems.ICancelHandler", typeof(UnityEngine.EventSystems.ICancelHandler), methods, fields, null);
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_ICancelHandler(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.ICancelHandler class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnCancel(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		// Interface typing sends the call to the object's own OnCancel implementation.
		UnityEngine.EventSystems.ICancelHandler obj = l.Translator.ToObject<UnityEngine.EventSystems.ICancelHandler>( 1);
		// PointerEventData and AxisEventData both derive from BaseEventData, so either one passes
		// this cast.
		UnityEngine.EventSystems.BaseEventData ___eventData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnCancel( ___eventData);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}
}
