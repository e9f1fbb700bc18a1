/*
 * Exposes Unity's BaseRaycaster to Lua by binding method names and property getters to static
 * callbacks in Regist, which must run before scripts use the type and lists UIBehaviour as its
 * parent. Each callback reads its arguments from the Lua stack through the shared Lua.Inst
 * translator, with slot 1 holding the instance, and returns how many values it pushed back. Lua
 * cannot build an instance, since "New" only raises an error.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using System;
using UnityEngine;
using Lua = NorneLix.Lua;

public class UnityEngine_EventSystems_BaseRaycasterWrap
{
	private static Type classType = typeof(UnityEngine.EventSystems.BaseRaycaster);

	public static void Regist(Lua lua)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_BaseRaycaster),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("ToString", ToString),
			new LuaMethod("__tostring", LuaToString),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each field supplies only a getter callback, and its other slot is null.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("eventCamera", get_eventCamera, null),
			new LuaField("sortOrderPriority", get_sortOrderPriority, null),
			new LuaField("renderOrderPriority", get_renderOrderPriority, null)
		};
		lua.RegistLib("UnityEngine.EventSystems.BaseRaycaster", typeof(UnityEngine.EventSystems.BaseRaycaster), array, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateUnityEngine_EventSystems_BaseRaycaster(LuaState L)
	{
		// Raises a Lua error with this message; the zero return pushes nothing.
		LuaLib.LuaLError(L, "UnityEngine.EventSystems.BaseRaycaster class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(UnityEngine_EventSystems_BaseRaycasterWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_eventCamera(LuaState L)
	{
		Lua inst = Lua.Inst;
		UnityEngine.EventSystems.BaseRaycaster baseRaycaster = inst.Translator.ToObject<UnityEngine.EventSystems.BaseRaycaster>(1);
		if (baseRaycaster == null)
		{
			LuaLib.LuaLError(L, "attempt to index eventCamera on a nil(c#) value");
		}
		// The cast selects the UnityEngine.Object overload of Push for the camera.
		inst.Translator.Push((UnityEngine.Object)baseRaycaster.eventCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_sortOrderPriority(LuaState L)
	{
		Lua inst = Lua.Inst;
		UnityEngine.EventSystems.BaseRaycaster baseRaycaster = inst.Translator.ToObject<UnityEngine.EventSystems.BaseRaycaster>(1);
		if (baseRaycaster == null)
		{
			LuaLib.LuaLError(L, "attempt to index sortOrderPriority on a nil(c#) value");
		}
		inst.Translator.Push(baseRaycaster.sortOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_renderOrderPriority(LuaState L)
	{
		Lua inst = Lua.Inst;
		UnityEngine.EventSystems.BaseRaycaster baseRaycaster = inst.Translator.ToObject<UnityEngine.EventSystems.BaseRaycaster>(1);
		if (baseRaycaster == null)
		{
			LuaLib.LuaLError(L, "attempt to index renderOrderPriority on a nil(c#) value");
		}
		inst.Translator.Push(baseRaycaster.renderOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int LuaToString(LuaState L)
	{
		Lua inst = Lua.Inst;
		object obj = inst.Translator.ToObject(1);
		if (obj != null)
		{
			inst.Translator.Push(obj.ToString());
		}
		else
		{
			// When slot 1 holds no C# object, a fixed label is returned instead of failing.
			inst.Translator.Push("Table: UnityEngine.EventSystems.BaseRaycaster");
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int Raycast(LuaState L)
	{
		Lua inst = Lua.Inst;
		// Expects exactly three values: the raycaster, a PointerEventData and a RaycastResult
		// list.
		inst.CheckArgsCount(3);
		UnityEngine.EventSystems.BaseRaycaster baseRaycaster = inst.Translator.ToObject<UnityEngine.EventSystems.BaseRaycaster>(1);
		// The explicit casts throw InvalidCastException if a slot holds an object of another type.
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)inst.Translator.ToAny(2);
		System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> resultAppendList = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)inst.Translator.ToAny(3);
		// Hits are appended to the list Lua passed in, so nothing is pushed and the count is 0.
		baseRaycaster.Raycast(eventData, resultAppendList);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int ToString(LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(1);
		UnityEngine.EventSystems.BaseRaycaster baseRaycaster = inst.Translator.ToObject<UnityEngine.EventSystems.BaseRaycaster>(1);
		string text = baseRaycaster.ToString();
		inst.Translator.Push(text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int Lua_Eq(LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(2);
		// The "as" cast turns values that are not Unity objects into null.
		UnityEngine.Object x = inst.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object y = inst.Translator.ToObject(2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded equality, so two values that are not Unity
		// objects both become null and compare true, and a destroyed object compares equal to
		// null.
		bool b = x == y;
		inst.Translator.Push(b);
		return 1;
	}
}
