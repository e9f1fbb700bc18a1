/*
 * Exposes UnityEvent<Vector2> to Lua so scripts can attach, detach and fire listeners on events
 * obtained from C#. The callbacks share NorneLix.Lua.Inst for argument conversion. Lua functions
 * are wrapped in UnityAction closures and registered with DelegateFactory, and RemoveListener
 * looks each closure up again by event and function before detaching it.
 */
using System;
using AOT;
using UnityEngine;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

public class UnityEvent_Vector2Wrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>);

	public UnityEvent_Vector2Wrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_Vector2),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// Registers the callbacks under the Lua name UnityEvent_Vector2, with no fields and
		// UnityEventBase as the base type.
		lua.RegistLib("UnityEvent_Vector2", typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_Vector2(LuaState L) {
		// Raises a Lua error, so there is no script-side constructor.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Vector2> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Returns 1 because exactly one value, the cached type, is pushed.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<UnityEngine.Vector2> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<UnityEngine.Vector2>>(1);
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// Non-function values are converted to the UnityAction type directly and are not tracked.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Forwards the vector to the Lua function and discards its results.
			arg0 = (Vector2 param0) =>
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
		UnityEngine.Events.UnityEvent<UnityEngine.Vector2> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<UnityEngine.Vector2>>(1);
		UnityEngine.Events.UnityAction<UnityEngine.Vector2> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Returns the closure AddListener stored. A null result means nothing matches, and the
			// event is left unchanged.
			arg0 = (UnityEngine.Events.UnityAction<UnityEngine.Vector2>)DelegateFactory.TakeLuaListener(obj, func);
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
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<UnityEngine.Vector2>>(1);
		// The second slot is converted with ToVector2 before the event fires.
		var arg0 = lua.Translator.ToVector2(2);
		obj.Invoke(arg0);
		return 0;
	}
}
