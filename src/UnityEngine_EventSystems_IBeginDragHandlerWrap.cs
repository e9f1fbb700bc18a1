/*
 * Lets Lua scripts call OnBeginDrag on an object implementing Unity's IBeginDragHandler interface,
 * registered under the interface's full name. New always raises a Lua error, and no fields are
 * registered. OnBeginDrag takes the receiver from stack slot 1 and a PointerEventData from slot 2,
 * then calls through the interface.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;

public class UnityEngine_EventSystems_IBeginDragHandlerWrap
{
	public UnityEngine_EventSystems_IBeginDragHandlerWrap()
	{
	}

	static Type classType = typeof(UnityEngine.EventSystems.IBeginDragHandler);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_IBeginDragHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Registers an empty field array and passes null as the parent type.
		lua.RegistLib("UnityEngine.EventSystems.IBeginDragHandler", typeof(UnityEngine.EventSystems.IBeginDragHandler), methods, fields, null);
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_IBeginDragHandler(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IBeginDragHandler class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnBeginDrag(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		// The receiver is typed as the interface, so the call runs whichever implementation the
		// object provides.
		UnityEngine.EventSystems.IBeginDragHandler obj = l.Translator.ToObject<UnityEngine.EventSystems.IBeginDragHandler>( 1);
		// An object in slot 2 that is not a PointerEventData makes this cast throw
		// InvalidCastException.
		UnityEngine.EventSystems.PointerEventData ___eventData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnBeginDrag( ___eventData);
		return 0;
	}
}
