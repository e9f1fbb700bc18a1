/*
 * Exposes EventTriggerListener to Lua by registering native callbacks with the Lua instance.
 * Regist builds a table of methods and a table of getter/setter field pairs, then passes both to
 * RegistLib under the name "EventTriggerListener". Each callback reads its arguments through the
 * shared Lua.Inst translator rather than through L. For instance members, stack slot 1 holds the
 * listener itself. Each callback returns the number of values it pushed back to Lua. Field setters
 * accept either a C# delegate or a Lua function; a Lua function is wrapped in a closure that calls
 * back into Lua whenever the event fires.
 */
using System;
using AOT;
using NLua;
using KeraLua;
using NorneLix;
using Lua = NorneLix.Lua;
using LuaFunction = NorneLix.LuaFunction;
using LuaState = KeraLua.LuaState;
public class EventTriggerListenerWrap {
	/// <summary>
	/// Cached Type object for the wrapped class, handed back to scripts by GetClassType.
	/// </summary>
	private static Type classType = typeof(EventTriggerListener);
	public static void Regist(Lua lua) {
		// The string in each entry is the key Lua code uses to reach the callback; "__eq" is the
		// Lua metamethod consulted by the == operator.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateEventTriggerListener),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Get", Get),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("__eq", Lua_Eq),
		};
		// Each entry pairs a getter with a setter under one Lua-visible name, so reading and
		// assigning obj.onClick from Lua go through get_onClick and set_onClick.
		LuaField[] fields = new LuaField[] {
			new LuaField("onClick", get_onClick, set_onClick),
			new LuaField("onDown", get_onDown, set_onDown),
			new LuaField("onEnter", get_onEnter, set_onEnter),
			new LuaField("onExit", get_onExit, set_onExit),
			new LuaField("onUp", get_onUp, set_onUp),
			new LuaField("onSelect", get_onSelect, set_onSelect),
			new LuaField("onUpdateSelect", get_onUpdateSelect, set_onUpdateSelect),
		};

		// The last argument supplies UnityEngine.EventSystems.EventTrigger to RegistLib alongside
		// the wrapped type.
		lua.RegistLib("EventTriggerListener", typeof(EventTriggerListener), regs, fields, typeof(UnityEngine.EventSystems.EventTrigger));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateEventTriggerListener(LuaState L) {
		// Calling New from Lua reports an error instead of building an instance, so scripts obtain
		// listeners through Get.
		LuaLib.LuaLError(L, "EventTriggerListener class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Pushes the cached Type; returning 1 tells Lua one result is on the stack.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onClick(LuaState L) {
		var lua = Lua.Inst;
		// Slot 1 is the receiver (obj.onClick in Lua); if it does not resolve to a listener, a Lua
		// error names the field being read.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onClick on a nil(c#) value");
		}
		// Pushes whatever delegate is currently assigned, so Lua receives the C# handler object
		// itself.
		lua.Translator.Push(obj.onClick);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onDown(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onDown.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onDown on a nil(c#) value");
		}
		lua.Translator.Push(obj.onDown);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onEnter(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onEnter.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onEnter on a nil(c#) value");
		}
		lua.Translator.Push(obj.onEnter);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onExit(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onExit.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onExit on a nil(c#) value");
		}
		lua.Translator.Push(obj.onExit);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onUp(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onUp.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onUp on a nil(c#) value");
		}
		lua.Translator.Push(obj.onUp);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onSelect(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onSelect.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onSelect on a nil(c#) value");
		}
		lua.Translator.Push(obj.onSelect);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onUpdateSelect(LuaState L) {
		var lua = Lua.Inst;
		// Same pattern as get_onClick, reading onUpdateSelect.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			var type = LuaLib.LuaType(L, 1);

			LuaLib.LuaLError(L, "attempt to index onUpdateSelect on a nil(c#) value");
		}
		lua.Translator.Push(obj.onUpdateSelect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onClick(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Slot 1 is the listener being assigned to; slot 2 holds the new value.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onClick on a nil(c#) value");
		}
		// The Lua type of slot 2 chooses how the value becomes a VoidDelegate.
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			// A value that is not a Lua function is converted with ToAny and cast to VoidDelegate.
			// The C# cast throws InvalidCastException if the object is some other type.
			obj.onClick = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			// A Lua function is captured. The closure below keeps it and the Lua instance
			// reachable for as long as the delegate stays assigned.
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onClick = (param0) =>
			{
				// When the event fires, its single argument is packed into a one-element array and
				// passed to the Lua function. Any value returned is ignored.
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		// A setter pushes nothing, so it returns 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onDown(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onDown.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onDown on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onDown = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onDown = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onEnter(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onEnter.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onEnter on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onEnter = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onEnter = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onExit(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onExit.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onExit on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onExit = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onExit = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onUp(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onUp.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onUp on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onUp = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onUp = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onSelect(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onSelect.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onSelect on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onSelect = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onSelect = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onUpdateSelect(LuaState L) {
		var lua = Lua.Inst;

		lua.Translator.ToObject(1);
		// Same pattern as set_onClick, assigning onUpdateSelect; the Lua field name here differs
		// from the OnUpdateSelected method name.
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		if (null == obj) {
			LuaLib.LuaLError(L, "attempt to index onUpdateSelect on a nil(c#) value");
		}
		var type = LuaLib.LuaType(L, 2);
		if (type != LuaTypes.Function) {
			obj.onUpdateSelect = (EventTriggerListener.VoidDelegate)lua.Translator.ToAny(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			obj.onUpdateSelect = (param0) =>
			{
				var ret = lua.CallFunction(func, new object[] { param0});
			};
		}

		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Get(LuaState L) {

        var lua = Lua.Inst;
		// Static entry point: checks that one argument was passed, which must be a GameObject.
		lua.CheckArgsCount(1);
		// The direct cast throws if slot 1 holds something other than a GameObject.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
		// Delegates to the class's own static Get and pushes whatever listener it returns.
		EventTriggerListener o = EventTriggerListener.Get(arg0);
		lua.Translator.Push(o);
		return 1;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerClick(LuaState L) {

        var lua = Lua.Inst;
		// Checks for two arguments: the listener in slot 1 and the event data in slot 2. The call
		// forwards straight to the listener's own handler.
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		// Event data is cast to PointerEventData, so a value of another type throws
		// InvalidCastException.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerClick(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerDown(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Same forwarding as OnPointerClick, calling OnPointerDown.
		obj.OnPointerDown(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerEnter(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Same forwarding as OnPointerClick, calling OnPointerEnter.
		obj.OnPointerEnter(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerExit(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Same forwarding as OnPointerClick, calling OnPointerExit.
		obj.OnPointerExit(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerUp(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Same forwarding as OnPointerClick, calling OnPointerUp.
		obj.OnPointerUp(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnSelect(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		// Selection handlers take BaseEventData instead of PointerEventData, so the cast here is
		// to the base type.
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		obj.OnSelect(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnUpdateSelected(LuaState L) {

        var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		EventTriggerListener obj = lua.Translator.ToObject<EventTriggerListener>(1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		// Same forwarding as OnSelect, calling OnUpdateSelected.
		obj.OnUpdateSelected(arg0);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L) {
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// Both operands are read with as, so a value that is not a UnityEngine.Object becomes
		// null. For example, comparing two such values yields null == null, which is true.
		UnityEngine.Object left = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object right = lua.Translator.ToObject(2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which compares Unity objects and treats a
		// destroyed object as equal to null.
		bool o = left == right;
		// Pushes the boolean as the result of the Lua == expression.
		lua.Translator.Push(o);
		return 1;
	}
		
}
