/*
 * Exposes UnityEvent<KToggleGroup, int> to Lua through native callbacks that read the Lua stack
 * via NorneLix.Lua.Inst. AddListener wraps a Lua function in a two-argument UnityAction and
 * records it with DelegateFactory under the event and function. RemoveListener needs that record
 * because it removes the stored wrapper, not a new one. Invoke takes three stack slots: the event,
 * the group and the integer.
 */
using System;
using AOT;
using Game.UI.UIComponent;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaState = KeraLua.LuaState;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
using LuaFunction = NorneLix.LuaFunction;

public class UnityEvent_Game_UI_UIComponent_KToggleGroup_intWrap {
	static Type classType = typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32>);

	public UnityEvent_Game_UI_UIComponent_KToggleGroup_intWrap() {}

	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod [] {
			new LuaMethod("New", _CreateUnityEvent_Game_UI_UIComponent_KToggleGroup_int),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("Invoke", Invoke),
		};

		LuaField[] fields = new LuaField [] {
		};

		// Registers the callbacks under this Lua name with an empty field list, giving
		// UnityEventBase as the base type.
		lua.RegistLib("UnityEvent_Game.UI.UIComponent.KToggleGroup_int", typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32>), regs, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEvent_Game_UI_UIComponent_KToggleGroup_int(LuaState L) {
		// Raises a Lua error, so scripts cannot create this event type themselves.
		LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,int> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Pushes the cached type, and returns 1 as the count of results left on the stack.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int AddListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup,System.Int32> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		// A non-function listener must already convert to the UnityAction type. It is added as is
		// and is not recorded.
		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup,System.Int32>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// Calls the Lua function with both the group and the integer, and ignores its return
			// values because UnityAction returns void.
			arg0 = (KToggleGroup param0, System.Int32 param1) =>
			{
				    object[] objs = lua.CallFunction(func, param0, param1);
			};
			// The record keyed by event and function is what TakeLuaListener looks up later when
			// the listener is removed.
			DelegateFactory.AddLuaListener(obj, func, arg0);
		}

		obj.AddListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RemoveListener(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup,System.Int32> arg0 = null;
		LuaTypes funcType2 = LuaLib.LuaType(L,2);

		if (funcType2 != LuaTypes.Function) {
			arg0 = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup,System.Int32>>(2);
		} else {
			LuaFunction func = lua.Translator.ToFunction(2);
			// A null result means nothing is recorded for this pair, and the method returns before
			// calling RemoveListener.
			arg0 = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup,System.Int32>)DelegateFactory.TakeLuaListener(obj, func);
			if (arg0 == null)
				return 0;
		}

		obj.RemoveListener(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Invoke(LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Three slots are needed here because the event has two parameters, unlike the two slots
		// used by the listener methods.
		lua.CheckArgsCount(3);
		var obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup,System.Int32>>(1);
		var arg0 = (Game.UI.UIComponent.KToggleGroup)lua.Translator.ToAny(2);
		// The Lua number from ToNumber is cast to Int32. For a floating value this drops the
		// fraction, so 2.9 becomes 2.
		var arg1 = (System.Int32)lua.Translator.ToNumber(3);
		obj.Invoke(arg0, arg1);
		return 0;
	}
}
