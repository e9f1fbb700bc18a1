/*
 * Exposes UnityEvent<KScrollPage> to Lua. Regist installs a method table of native callbacks, each
 * of which reads its arguments from the Lua stack through the shared NorneLix.Lua.Inst translator.
 * A Lua function passed to AddListener is wrapped in a C# UnityAction and handed to
 * DelegateFactory along with the event and the function. RemoveListener gets that same wrapper
 * back through TakeLuaListener, because a newly built lambda would not equal the registered
 * delegate.
 */
using System;
using AOT;
using Game.UI.UIComponent;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

public class UnityEvent_Game_UI_UIComponent_KScrollPageWrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>);

	public UnityEvent_Game_UI_UIComponent_KScrollPageWrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_Game_UI_UIComponent_KScrollPage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// The callbacks are published under this dotted Lua name with no fields, and
		// UnityEventBase is passed as the base type.
		lua.RegistLib("UnityEvent_Game.UI.UIComponent.KScrollPage", typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_Game_UI_UIComponent_KScrollPage(LuaState L) {
		// Raises a Lua error, so scripts cannot construct this event and must get existing
		// instances from C#.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// One value is pushed, and the return value of 1 tells Lua how many results there are.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Argument 1 is the event itself and argument 2 is the listener.
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// A value that is not a Lua function is converted straight to a UnityAction and added
		// without DelegateFactory bookkeeping.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Forwards the page to the Lua function and drops its results. Each call builds a new
			// wrapper.
			arg0 = (KScrollPage param0) =>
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
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Gets the wrapper that AddListener recorded for this event and function. If it is
			// null, the call returns without touching the event.
			arg0 = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>)DelegateFactory.TakeLuaListener(obj, func);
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
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>>(1);
		// ToAny's result is cast, so a non-null value of another type throws InvalidCastException.
		var arg0 = (Game.UI.UIComponent.KScrollPage)lua.Translator.ToAny(2);
		obj.Invoke(arg0);
		return 0;
	}
}
