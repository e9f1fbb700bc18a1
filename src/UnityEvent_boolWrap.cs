/*
 * Exposes UnityEvent<bool> to Lua through native callbacks that read their arguments through
 * NorneLix.Lua.Inst. AddListener turns a Lua function into a UnityAction<bool> closure and records
 * it with DelegateFactory. RemoveListener takes that recorded closure back to detach it, since a
 * fresh closure would not match. Invoke fires the event with a boolean read from the stack.
 */
using System;
using AOT;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

public class UnityEvent_boolWrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<System.Boolean>);

	public UnityEvent_boolWrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_bool),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// Registers under UnityEvent_bool with an empty field list and UnityEventBase as the base
		// type.
		lua.RegistLib("UnityEvent_bool", typeof(UnityEngine.Events.UnityEvent<System.Boolean>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_bool(LuaState L) {
		// Raises a Lua error, so scripts cannot instantiate the event.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<bool> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Pushes the cached type and reports one result.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<System.Boolean> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Boolean>>(1);
		UnityEngine.Events.UnityAction<System.Boolean> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// A listener that is not a Lua function goes straight to the event without DelegateFactory
		// tracking.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<System.Boolean>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Each call makes a new closure that passes the flag to Lua and ignores the returned
			// values.
			arg0 = (Boolean param0) =>
			{
				    object[] objs = lua.CallFunction(func, param0);
			};
			DelegateFactory.AddLuaListener(obj, func, arg0);
		}

		obj.AddListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RemoveListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<System.Boolean> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Boolean>>(1);
		UnityEngine.Events.UnityAction<System.Boolean> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<System.Boolean>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Retrieves the stored closure for this event and function. A null result ends the
			// call with nothing removed.
			arg0 = (UnityEngine.Events.UnityAction<System.Boolean>)DelegateFactory.TakeLuaListener(obj, func);
			if (arg0 == null)
				return 0;
		}

		obj.RemoveListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Invoke(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Boolean>>(1);
		// The argument is read with ToBoolean.
		var arg0 = lua.Translator.ToBoolean(2);
		obj.Invoke(arg0);
		return 0;
	}
}
