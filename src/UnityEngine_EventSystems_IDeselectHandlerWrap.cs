/*
 * Lets Lua scripts call OnDeselect on an object implementing Unity's IDeselectHandler, registered
 * under the interface's full name with no fields. New always raises a Lua error, and GetClassType
 * pushes the cached Type. OnDeselect reads the receiver from slot 1 and a BaseEventData from slot
 * 2, then forwards the call through the interface.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;

public class UnityEngine_EventSystems_IDeselectHandlerWrap
{
	public UnityEngine_EventSystems_IDeselectHandlerWrap()
	{
	}

	static Type classType = typeof(UnityEngine.EventSystems.IDeselectHandler);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_IDeselectHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnDeselect", OnDeselect),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Passes null as the parent type, as the other interface wrappers do.
		lua.RegistLib("UnityEngine.EventSystems.IDeselectHandler", typeof(UnityEngine.EventSystems.IDeselectHandler), methods, fields, null);
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_IDeselectHandler(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IDeselectHandler class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDeselect(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		// The receiver is read as the interface, so the object's own OnDeselect runs.
		UnityEngine.EventSystems.IDeselectHandler obj = l.Translator.ToObject<UnityEngine.EventSystems.IDeselectHandler>( 1);
		// Because this cast targets BaseEventData, any event data subclass is accepted, while an
		// unrelated object throws InvalidCastException.
		UnityEngine.EventSystems.BaseEventData ___eventData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnDeselect( ___eventData);
		// Returns 0 because no results are pushed.
		return 0;
	}
}
