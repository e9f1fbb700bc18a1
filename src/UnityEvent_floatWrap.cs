/*
 * Exposes UnityEvent<float> to Lua. Every callback pulls arguments from the Lua stack via
 * NorneLix.Lua.Inst. Lua function listeners are wrapped in UnityAction<float> closures that
 * DelegateFactory records by event and function. RemoveListener depends on that record to find the
 * exact closure that was added.
 */
using System;
using AOT;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

public class UnityEvent_floatWrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<System.Single>);

	public UnityEvent_floatWrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_float),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// The callback table is registered as UnityEvent_float with no fields and with
		// UnityEventBase as the base type.
		lua.RegistLib("UnityEvent_float", typeof(UnityEngine.Events.UnityEvent<System.Single>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_float(LuaState L) {
		// Raises a Lua error, so the event cannot be created from scripts.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<float> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Returns 1 for the single pushed type value.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<System.Single> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Single>>(1);
		UnityEngine.Events.UnityAction<System.Single> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// Delegate objects passed from Lua are added directly and are not recorded.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<System.Single>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// The closure sends the float to the Lua function and drops whatever that function
			// returns.
			arg0 = (Single param0) =>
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
		UnityEngine.Events.UnityEvent<System.Single> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Single>>(1);
		UnityEngine.Events.UnityAction<System.Single> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<System.Single>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// A null result means this function was never recorded for this event, and the method
			// exits without removing anything.
			arg0 = (UnityEngine.Events.UnityAction<System.Single>)DelegateFactory.TakeLuaListener(obj, func);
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
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<System.Single>>(1);
		// ToNumber's result is cast to Single, so a value with more precision than a float is
		// rounded to the nearest float.
		var arg0 = (System.Single)lua.Translator.ToNumber(2);
		obj.Invoke(arg0);
		return 0;
	}
}
