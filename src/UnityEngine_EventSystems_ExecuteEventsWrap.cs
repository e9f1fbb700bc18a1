/*
 * Exposes the static event-function values of Unity's ExecuteEvents class to Lua as read-only
 * fields. Regist gives the type only two callable entries: New, which always raises a Lua error,
 * and GetClassType. It also registers one getter per handler, each with a null setter, so Lua can
 * read these values but no assignment callback exists. Each getter reads no stack arguments; it
 * pushes the current static value and returns 1 for that single result.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;

public class UnityEngine_EventSystems_ExecuteEventsWrap
{
	public UnityEngine_EventSystems_ExecuteEventsWrap()
	{
	}

	/// <summary>
	/// The Type returned by GetClassType, resolved once for the class.
	/// </summary>
	static Type classType = typeof(UnityEngine.EventSystems.ExecuteEvents);

	public static void Regist(Lua lua)
	{
		// None of ExecuteEvents' methods are listed, so Lua can use only these two names and the
		// fields below.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_ExecuteEvents),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a Lua name with a getter and puts null in the setter position. The Lua
		// names match the static members they read, including initializePotentialDrag, which lacks
		// the Handler suffix the other names carry.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("pointerEnterHandler", get_pointerEnterHandler, null),
			new LuaField("pointerExitHandler", get_pointerExitHandler, null),
			new LuaField("pointerDownHandler", get_pointerDownHandler, null),
			new LuaField("pointerUpHandler", get_pointerUpHandler, null),
			new LuaField("pointerClickHandler", get_pointerClickHandler, null),
			new LuaField("initializePotentialDrag", get_initializePotentialDrag, null),
			new LuaField("beginDragHandler", get_beginDragHandler, null),
			new LuaField("dragHandler", get_dragHandler, null),
			new LuaField("endDragHandler", get_endDragHandler, null),
			new LuaField("dropHandler", get_dropHandler, null),
			new LuaField("scrollHandler", get_scrollHandler, null),
			new LuaField("updateSelectedHandler", get_updateSelectedHandler, null),
			new LuaField("selectHandler", get_selectHandler, null),
			new LuaField("deselectHandler", get_deselectHandler, null),
			new LuaField("moveHandler", get_moveHandler, null),
			new LuaField("submitHandler", get_submitHandler, null),
			new LuaField("cancelHandler", get_cancelHandler, null),
		};

		// Passes null as the parent type, unlike the EventTrigger registration, which passes
		// MonoBehaviour.
		lua.RegistLib("UnityEngine.EventSystems.ExecuteEvents", typeof(UnityEngine.EventSystems.ExecuteEvents), methods, fields, null);
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds hand this static method to native Lua code
	/// as a callback.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_ExecuteEvents(KeraLua.LuaState L)
	{
		// Raises a Lua error, so New cannot create an instance from Lua.
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.ExecuteEvents class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes the cached Type as the one result.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pointerEnterHandler(KeraLua.LuaState L)
    {
		// No stack slot is read, because the field is static and needs no receiver.
		Lua l = Lua.Inst;
        // Pushes the value currently held in the static field; the single result matches the
        // return of 1.
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.pointerEnterHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pointerExitHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.pointerExitHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pointerDownHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pointerUpHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pointerClickHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.pointerClickHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_initializePotentialDrag(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.initializePotentialDrag);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_beginDragHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.beginDragHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_dragHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.dragHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_endDragHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.endDragHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_dropHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.dropHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_scrollHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.scrollHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_updateSelectedHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.updateSelectedHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_selectHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.selectHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_deselectHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.deselectHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_moveHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.moveHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_submitHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.submitHandler);
		return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_cancelHandler(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
        // This is the last of the seventeen getters, and all of them follow the same pattern of
        // pushing one value and returning one.
        l.Translator.Push(UnityEngine.EventSystems.ExecuteEvents.cancelHandler);
		return 1;
    }
}
