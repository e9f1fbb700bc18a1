using System;
using AOT;
using Game.UI.UIComponent;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

/// <summary>
/// Exposes UnityEvent&lt;KToggle, bool&gt; to Lua. Each registered callback pulls its arguments off
/// the Lua stack through the NorneLix.Lua.Inst translator and reports how many values it pushed. A
/// Lua function passed as a listener becomes a UnityAction closure that is recorded with
/// DelegateFactory. RemoveListener can only detach it by retrieving that recorded closure with the
/// same event and function.
/// </summary>
public class UnityEvent_Game_UI_UIComponent_KToggle_boolWrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean>);

	public UnityEvent_Game_UI_UIComponent_KToggle_boolWrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_Game_UI_UIComponent_KToggle_bool),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// Binds the callback table to this Lua name, with no fields and UnityEventBase as the base
		// type.
		lua.RegistLib("UnityEvent_Game.UI.UIComponent.KToggle_bool", typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_Game_UI_UIComponent_KToggle_bool(LuaState L) {
		// Always raises a Lua error, because this event cannot be constructed from scripts.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,bool> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// One result is pushed, which matches the returned count of 1.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Slot 1 holds the event and slot 2 the listener, whether that is a function or a delegate
		// object.
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle,System.Boolean> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// Delegate objects skip DelegateFactory, so RemoveListener must later be given the same
		// delegate object.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle,System.Boolean>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// The closure passes the toggle and the flag to Lua. A new closure is made on every
			// call, so registering one function twice gives two wrappers.
			arg0 = (KToggle param0, System.Boolean param1) =>
			{
				    object[] objs = lua.CallFunction(func, param0, param1);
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
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle,System.Boolean> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle,System.Boolean>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Fetches the closure stored for this event and function. If none is found, the call
			// quietly returns 0.
			arg0 = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle,System.Boolean>)DelegateFactory.TakeLuaListener(obj, func);
			if (arg0 == null)
				return 0;
		}

		obj.RemoveListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Invoke(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Expects the event, the toggle and the boolean.
		lua.CheckArgsCount(3);
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle,System.Boolean>>(1);
		var arg0 = (Game.UI.UIComponent.KToggle)lua.Translator.ToAny(2);
		// The flag is read with ToBoolean.
		var arg1 = lua.Translator.ToBoolean(3);
		obj.Invoke(arg0, arg1);
		return 0;
	}
}
