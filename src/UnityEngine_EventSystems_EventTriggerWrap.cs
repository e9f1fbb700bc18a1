/*
 * Exposes Unity's EventTrigger component to Lua scripts as a table of native callbacks. Regist has
 * to run on a Lua instance before scripts can reach the type; it binds each Lua-side name to a
 * static function here, and binds the triggers list to a getter and setter pair. Each callback
 * takes the receiver from Lua stack slot 1 and, for the event methods, the event data from slot 2.
 * It then forwards the call to the component and returns the number of results it left on the Lua
 * stack. The callbacks reach the interpreter's translator through Lua.Inst; the LuaState argument
 * is only handed to LuaLError.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;
using System.Collections.Generic;

public class UnityEngine_EventSystems_EventTriggerWrap
{
	public UnityEngine_EventSystems_EventTriggerWrap()
	{
	}

	/// <summary>
	/// The Type returned by GetClassType, resolved once for the class rather than on each call.
	/// </summary>
	static Type classType = typeof(UnityEngine.EventSystems.EventTrigger);

	/// <summary>
	/// Builds the method and field tables and hands them to RegistLib under the full type name. A
	/// name missing from these arrays cannot be reached from Lua through this binding.
	/// </summary>
	public static void Regist(Lua lua)
	{
		// Each entry pairs the name Lua code uses with the callback that runs. "__eq" is the Lua
		// metamethod name, so the == operator on two wrapped values invokes it; Lua code does not
		// call it by name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_EventTrigger),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnDrop", OnDrop),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnDeselect", OnDeselect),
			new LuaMethod("OnScroll", OnScroll),
			new LuaMethod("OnMove", OnMove),
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("OnInitializePotentialDrag", OnInitializePotentialDrag),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnSubmit", OnSubmit),
			new LuaMethod("OnCancel", OnCancel),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Only triggers is exposed as a field: the getter runs on reads and the setter on
		// assignments from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("triggers", get_triggers, set_triggers),
		};

		// Passes MonoBehaviour as the parent type, whereas the interface and ExecuteEvents
		// wrappers pass null.
		lua.RegistLib("UnityEngine.EventSystems.EventTrigger", typeof(UnityEngine.EventSystems.EventTrigger), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks this static method as a callback from native Lua code. Ahead-of-time
	/// compiled builds such as IL2CPP need it to hand the method to native code as a function
	/// pointer.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_EventTrigger(KeraLua.LuaState L)
	{
		// Raises a Lua error, so calling New from Lua fails with this message instead of producing
		// an instance.
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.EventTrigger class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes one value, matching the return of 1, which tells Lua how many results are on the
		// stack.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_triggers(KeraLua.LuaState L)
    {
		Lua l = Lua.Inst;
		// For a field read such as trigger.triggers, slot 1 holds the wrapped component being
		// indexed.
		UnityEngine.EventSystems.EventTrigger o = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		
		// A null receiver is reported as a Lua error that names the field being read.
		if(o == null) 
		{
			NLua.LuaLib.LuaLError(L,"attempt to index triggers on a nil(c#) value");
		}
		// Pushes the component's triggers list as a C# object.
		l.Translator.PushObject(o.triggers);
		return 1;
    }
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_triggers(KeraLua.LuaState L) 
	{
		Lua l = Lua.Inst;
		UnityEngine.EventSystems.EventTrigger o=l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
        // Slot 2 holds the assigned value. The explicit cast throws InvalidCastException when
        // ToAny returns an object of another type.
        o.triggers = (System.Collections.Generic.List<UnityEngine.EventSystems.EventTrigger.Entry>)l.Translator.ToAny(2);
		// An assignment produces no Lua results, so this returns 0.
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerEnter(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		// The receiver counts as one of the two arguments, so a Lua call such as
		// trigger:OnPointerEnter(data) passes exactly two.
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		// The cast makes the event-data type strict: a BaseEventData that is not a
		// PointerEventData throws InvalidCastException here, before the component is called.
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnPointerEnter( ___pData);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerExit(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnPointerExit( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDrag(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnDrag( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDrop(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnDrop( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerDown(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnPointerDown( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerUp(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnPointerUp( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerClick(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnPointerClick( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnSelect(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		// OnSelect, OnDeselect, OnUpdateSelected, OnSubmit and OnCancel take the broader
		// BaseEventData, so any of its subclasses passes this cast.
		UnityEngine.EventSystems.BaseEventData ___pData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnSelect( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDeselect(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.BaseEventData ___pData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnDeselect( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnScroll(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnScroll( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnMove(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		// OnMove is the only method here that requires AxisEventData; a PointerEventData in slot 2
		// fails this cast.
		UnityEngine.EventSystems.AxisEventData ___pData = (UnityEngine.EventSystems.AxisEventData)l.Translator.ToAny(2);
		obj.OnMove( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnUpdateSelected(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.BaseEventData ___pData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnUpdateSelected( ___pData);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnInitializePotentialDrag(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		// Forwards to the component like the other pointer events; from Lua it is called as
		// trigger:OnInitializePotentialDrag(data).
		obj.OnInitializePotentialDrag( ___pData);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnBeginDrag(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnBeginDrag( ___pData);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnEndDrag(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.PointerEventData ___pData = (UnityEngine.EventSystems.PointerEventData)l.Translator.ToAny(2);
		obj.OnEndDrag( ___pData);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnSubmit(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.BaseEventData ___pData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		obj.OnSubmit( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnCancel(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		UnityEngine.EventSystems.EventTrigger obj = l.Translator.ToObject<UnityEngine.EventSystems.EventTrigger>( 1);
		UnityEngine.EventSystems.BaseEventData ___pData = (UnityEngine.EventSystems.BaseEventData)l.Translator.ToAny(2);
		// Like OnSubmit, this takes BaseEventData, so it accepts the widest range of event data
		// among these methods.
		obj.OnCancel( ___pData);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		Lua l = Lua.Inst;
		l.CheckArgsCount(2);
		// Each operand is converted with as, so a value that is not a UnityEngine.Object becomes
		// null instead of throwing.
		UnityEngine.Object arg0 = l.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object arg1 = l.Translator.ToObject(2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == overload, which treats a destroyed object as equal to null.
		// Two different components that have both been destroyed therefore compare as equal, and
		// so do two operands that the as conversion turned into null.
		bool o = arg0 == arg1;
		// Pushes the boolean as the single result that Lua's == operator receives.
		l.Translator.Push(o);
		return 1;
	}
}
