/// <summary>
/// Exposes UGUIPointerHandler and AbstractEventData to Lua through the NorneLix binding. Each
/// wrapper's Regist builds a table of method callbacks and a table of field callbacks, then passes
/// them to RegistLib with the Lua-visible name and a base type. Every callback reads its arguments
/// from the Lua stack through the shared NorneLix.Lua.Inst translator, where slot 1 holds the
/// target object. Each callback returns the number of values it pushed back. The pointer delegate
/// setters can wrap a Lua function in a C# delegate that calls back into Lua, so Lua code can both
/// read and assign the six pointer callbacks. Regist must run before Lua code uses these names.
/// </summary>
public class UGUIPointerHandlerWrap
{
	/// <summary>
	/// Cached once and returned by GetClassType, so no type lookup happens per call.
	/// </summary>
	static System.Type classType = typeof(UGUIPointerHandler);

	public static void Regist(NorneLix.Lua lua)
	{

		// Lua runs "__eq" when it evaluates == on two wrapped values, so equality between handlers
		// goes through Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New",_CreateUGUIPointerHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Get", Get),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter that Lua runs when the named field is read or
		// assigned on an instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onDrag", get_onDrag, set_onDrag),
			new LuaField("onEndDrag", get_onEndDrag, set_onEndDrag),
			new LuaField("onPointerUp", get_onPointerUp, set_onPointerUp),
			new LuaField("onPointerDown", get_onPointerDown, set_onPointerDown),
			new LuaField("onPointerEnter", get_onPointerEnter, set_onPointerEnter),
			new LuaField("onPointerExit", get_onPointerExit, set_onPointerExit),
		};

		lua.RegistLib("UGUIPointerHandler", typeof(UGUIPointerHandler), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUGUIPointerHandler(KeraLua.LuaState L)
	{
		// Instances are reached in Lua through Get on a GameObject, so this callback only raises a
		// Lua error with a clear message.
		NLua.LuaLib.LuaLError(L, "UGUIPointerHandler class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes exactly one value, the cached Type, which is why it returns 1.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Slot 1 is the instance whose field is read; a null result is reported to Lua as indexing
		// a nil C# value.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onDrag on a nil(c#) value");
		}
		// Pushes the delegate currently stored on the component as the single result.
		_lua.Translator.Push(obj.onDrag);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onEndDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Same pattern as get_onDrag, for the end-of-drag delegate.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onEndDrag on a nil(c#) value");
		}
		_lua.Translator.Push(obj.onEndDrag);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onPointerUp(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Same pattern, for the pointer-up delegate.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerUp on a nil(c#) value");
		}
		_lua.Translator.Push(obj.onPointerUp);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onPointerDown(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Same pattern, for the pointer-down delegate.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerDown on a nil(c#) value");
		}
		_lua.Translator.Push(obj.onPointerDown);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onPointerEnter(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Same pattern, for the pointer-enter delegate.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerEnter on a nil(c#) value");
		}
		_lua.Translator.Push(obj.onPointerEnter);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onPointerExit(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Same pattern, for the pointer-exit delegate.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaTypes _op1 = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerExit on a nil(c#) value");
		}
		_lua.Translator.Push(obj.onPointerExit);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Slot 1 is the component being assigned to and slot 2 is the new value.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onDrag on a nil(c#) value");
		}
		// The Lua type of slot 2 chooses the conversion. A Lua function is wrapped in a new
		// delegate. Any other value is cast to PointerEvtDelegate, and a non-null value of another
		// type makes that cast throw InvalidCastException.
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onDrag = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			// Plain assignment replaces any earlier handler; for example, assigning f and then g
			// leaves only g being called.
			obj.onDrag = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				// The closure captures _cb and _lua, so the Lua function stays referenced for as
				// long as the component holds the delegate. When the event fires, it passes the
				// GameObject and PointerEventData to the Lua function and ignores the returned
				// values.
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		// An assignment yields no Lua values, hence 0.
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onEndDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Same conversion rules as set_onDrag, applied to onEndDrag.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onEndDrag on a nil(c#) value");
		}
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onEndDrag = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			obj.onEndDrag = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onPointerUp(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Same conversion rules as set_onDrag, applied to onPointerUp.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerUp on a nil(c#) value");
		}
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onPointerUp = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			obj.onPointerUp = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onPointerDown(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Same conversion rules as set_onDrag, applied to onPointerDown.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerDown on a nil(c#) value");
		}
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onPointerDown = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			obj.onPointerDown = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onPointerEnter(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Same conversion rules as set_onDrag, applied to onPointerEnter.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerEnter on a nil(c#) value");
		}
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onPointerEnter = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			obj.onPointerEnter = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onPointerExit(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		object _s = _lua.Translator.ToObject(1);
		// Same conversion rules as set_onDrag, applied to onPointerExit.
		UGUIPointerHandler obj = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index onPointerExit on a nil(c#) value");
		}
		NLua.LuaTypes _op2 = NLua.LuaLib.LuaType(L, 2);
		if (_op2 != NLua.LuaTypes.Function) {
			obj.onPointerExit = (UGUIPointerHandler.PointerEvtDelegate)_lua.Translator.ToAny(2);
		}
		else
		{
			NorneLix.LuaFunction _cb = _lua.Translator.ToFunction(2);
			obj.onPointerExit = delegate (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) {
				object[] objs_ret = _lua.CallFunction(_cb, new object[] { param0, param1 });
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Get(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Get is a static call, so the only argument is the GameObject.
		_lua.CheckArgsCount(1);
		// Slot 1 is cast directly, so a non-null value that is not a GameObject throws
		// InvalidCastException.
		UnityEngine.GameObject param0 = (UnityEngine.GameObject)_lua.Translator.ToAny(1);
		UGUIPointerHandler res = UGUIPointerHandler.Get(param0);
		// The component returned by UGUIPointerHandler.Get is pushed typed as UnityEngine.Object.
		_lua.Translator.Push((UnityEngine.Object)res);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Two arguments: the component in slot 1 and the PointerEventData in slot 2.
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Calls the component's own OnDrag directly with the event data supplied from Lua.
		o.OnDrag(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnEndDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Same forwarding as OnDrag, to OnEndDrag.
		o.OnEndDrag(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerUp(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Same forwarding as OnDrag, to OnPointerUp.
		o.OnPointerUp(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerDown(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Same forwarding as OnDrag, to OnPointerDown.
		o.OnPointerDown(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerEnter(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Same forwarding as OnDrag, to OnPointerEnter.
		o.OnPointerEnter(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerExit(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		UGUIPointerHandler o = _lua.Translator.ToObject<UGUIPointerHandler>(1);
		UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)_lua.Translator.ToAny(2);
		// Same forwarding as OnDrag, to OnPointerExit.
		o.OnPointerExit(param0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(2);
		// The "as" casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object _ol = _lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object _or = _lua.Translator.ToObject(2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, which also treats a destroyed object as
		// equal to null. For example, the same handler on both sides gives true, two different
		// handlers give false, and two values that are not Unity objects both become null and give
		// true.
		bool b = (_ol == _or);
		_lua.Translator.Push(b);
		return 1;
	}
}
/// <summary>
/// Regist for this wrapper binds nothing, so calling it adds no names to the Lua state.
/// </summary>
public class UnityEditor_Animations_AnimatorControllerWrap
{
	public static void Regist(NorneLix.Lua lua)
	{
	}
}
public class UnityEngine_EventSystems_AbstractEventDataWrap
{
	/// <summary>
	/// Cached once and returned by GetClassType.
	/// </summary>
	static System.Type classType = typeof(UnityEngine.EventSystems.AbstractEventData);

	public static void Regist(NorneLix.Lua lua)
	{

		// Only Reset and Use are callable on instances, alongside New and GetClassType.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New",_CreateUnityEngine_EventSystems_AbstractEventData),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Reset", Reset),
			new LuaMethod("Use", Use),
		};

		// The setter is null, so used is read-only from Lua and changes only through Use and
		// Reset.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("used", get_used, null),
		};

		lua.RegistLib("UnityEngine.EventSystems.AbstractEventData", typeof(UnityEngine.EventSystems.AbstractEventData), regs, fields, typeof(object));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_AbstractEventData(KeraLua.LuaState L)
	{
		// AbstractEventData is abstract and cannot be instantiated, so New only raises a Lua
		// error.
		NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.AbstractEventData class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_used(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		// Slot 1 is the event data being read; a null result is reported as indexing a nil C#
		// value.
		UnityEngine.EventSystems.AbstractEventData obj = _lua.Translator.ToObject<UnityEngine.EventSystems.AbstractEventData>(1);
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index used on a nil(c#) value");
		}
		// Pushes the boolean used flag as the single result.
		_lua.Translator.Push(obj.used);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Reset(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(1);
		UnityEngine.EventSystems.AbstractEventData o = _lua.Translator.ToObject<UnityEngine.EventSystems.AbstractEventData>(1);
		// Reset clears the used flag, so a following read of used gives false.
		o.Reset();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Use(KeraLua.LuaState L)
	{
		NorneLix.Lua _lua = NorneLix.Lua.Inst;
		_lua.CheckArgsCount(1);
		UnityEngine.EventSystems.AbstractEventData o = _lua.Translator.ToObject<UnityEngine.EventSystems.AbstractEventData>(1);
		// Use sets the used flag; for example, calling Use and then reading used gives true until
		// Reset is called.
		o.Use();
		return 0;
	}
}
