/*
 * Exposes Unity's GraphicRaycaster to Lua scripts. Regist gathers method and property callbacks
 * and hands them to lua.RegistLib under the class's full name, with BaseRaycaster passed as the
 * parent type. Each callback is a native Lua function that reads its arguments by stack position,
 * with slot 1 holding the raycaster. It returns the count of values it pushed back. Every callback
 * works through the shared Lua.Inst instance rather than the LuaState it receives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using NorneLix;
using KeraLua;
using NLua;
using NLua.Extensions;
using NLua.Exceptions;
using AOT;

public class UnityEngine_UI_GraphicRaycasterWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.UI.GraphicRaycaster);
	
	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_GraphicRaycaster),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Entries with a null setter give Lua no write callback for that property.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sortOrderPriority", get_sortOrderPriority, null),
			new LuaField("renderOrderPriority", get_renderOrderPriority, null),
			new LuaField("ignoreReversedGraphics", get_ignoreReversedGraphics, set_ignoreReversedGraphics),
			new LuaField("blockingObjects", get_blockingObjects, set_blockingObjects),
			new LuaField("eventCamera", get_eventCamera, null),
		};
		
		lua.RegistLib("UnityEngine.UI.GraphicRaycaster", typeof(UnityEngine.UI.GraphicRaycaster), methods, fields, typeof(UnityEngine.EventSystems.BaseRaycaster));
	}

	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateUnityEngine_UI_GraphicRaycaster(LuaState L)
	{
		// GraphicRaycaster is a component, so scripts get one from an existing object instead of
		// calling New; the return is reached only if the error call returns.
		LuaLib.LuaLError(L, "UnityEngine.UI.GraphicRaycaster class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_sortOrderPriority(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		// Unity's overloaded == makes a destroyed component count as null here, as well as a nil
		// argument.
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index sortOrderPriority on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.sortOrderPriority);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_renderOrderPriority(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index renderOrderPriority on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.renderOrderPriority);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_ignoreReversedGraphics(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index ignoreReversedGraphics on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.ignoreReversedGraphics);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_blockingObjects(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index blockingObjects on a nil(c#) value");
		}
		
		// Boxing as System.Enum picks the translator's enum overload; the setter below takes the
		// value back as a plain number.
		lua.Translator.Push((System.Enum)obj.blockingObjects);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_eventCamera(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index eventCamera on a nil(c#) value");
		}
		
		// The cast to UnityEngine.Object selects the Push overload for Unity objects; eventCamera
		// itself may be null.
		lua.Translator.Push((UnityEngine.Object)obj.eventCamera);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_ignoreReversedGraphics(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		obj.ignoreReversedGraphics = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_blockingObjects(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		// The Lua number is truncated to int before the enum cast, so 2.7 becomes 2, the ThreeD
		// member.
		obj.blockingObjects = (UnityEngine.UI.GraphicRaycaster.BlockingObjects)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Raycast(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Exactly three arguments: the raycaster, the pointer data and the result list.
		lua.CheckArgsCount(3);
		UnityEngine.UI.GraphicRaycaster obj = lua.Translator.ToObject<UnityEngine.UI.GraphicRaycaster>(1);
		// ToAny results are hard-cast, so an argument of the wrong type throws
		// InvalidCastException.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)lua.Translator.ToAny(3);
		// Hits are appended to the list the script passed in, and nothing is pushed, so Lua reads
		// the results from that list.
		obj.Raycast(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Object o1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object o2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// Values that are not Unity objects become null through as, so two such values compare
		// equal; a destroyed object also equals nil.
		bool o = o1 == o2;
		lua.Translator.Push(o);
		return 1;
	}
}
