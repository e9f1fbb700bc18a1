using System;
using NorneLix;

/// <summary>
/// Lua binding for KComponentEvent&lt;KButton&gt;; each static method is a native callback that
/// reads its arguments from the Lua stack and returns how many results it pushed.
/// </summary>
public class KComponentEvent_Game_UI_UIComponent_KButtonWrap
{
	/// <summary>
	/// Cached type object that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateKComponentEvent_Game_UI_UIComponent_KButton),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddListener", AddListener),
			new LuaMethod("RemoveListener", RemoveListener),
			new LuaMethod("InvokeEvent", InvokeEvent),
		};

		LuaField[] fields = new LuaField[0];

		// Registers the five methods and no fields under the dotted name, giving
		// UnityEvent<KButton> as the base type.
		lua.RegistLib("KComponentEvent_Game.UI.UIComponent.KButton", typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>), methods, fields, typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>));
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateKComponentEvent_Game_UI_UIComponent_KButton(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		{
			int count = NLua.LuaLib.LuaGetTop(L);
		
			// Only a call with no arguments builds an instance; any other argument count falls
			// through to LuaLError.
			if (count == 0)
			{
				Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton> obj = new Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>();
				lua.Translator.PushObject(obj);
				// One result, the new event object, is left on the Lua stack.
				return 1;
			}
			
		}

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>.New");
		return 0;
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int AddListener(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;

		// Both AddListener and RemoveListener expect exactly two arguments: the event object at
		// stack index 1 and the listener at index 2.
		lua.CheckArgsCount(2);
		Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton> obj = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton> _unityevent_invoke = null;

		NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L, 2);


		
		// A non-function second argument is converted as an existing C# UnityAction and added as
		// it is.
		if (funcType2 != NLua.LuaTypes.Function)
		{				
			_unityevent_invoke = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>>(2);
		}
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			// A Lua function is wrapped in a UnityAction that calls it with the KButton; anything
			// the Lua function returns is ignored.
			_unityevent_invoke = (param0) =>
			{
				object[] objs = lua.CallFunction(
						func,
						param0
						);

			};
			// The wrapper is stored against this event and function, because a fresh lambda made
			// later would not equal it, and RemoveListener needs this exact delegate.
			DelegateFactory.AddLuaListener(obj, func, _unityevent_invoke);
		}

		obj.AddListener(_unityevent_invoke);
		return 0;
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int RemoveListener(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;

		lua.CheckArgsCount(2);
		Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton> obj = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>>(1);
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton> _unityevent_invoke = null;

		NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L, 2);


		
		if (funcType2 != NLua.LuaTypes.Function)
		{				
			_unityevent_invoke = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>>(2);
		}
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			// Takes back the wrapper stored by AddListener; when none is found, the method returns
			// with the event unchanged.
			_unityevent_invoke = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>)DelegateFactory.TakeLuaListener(obj, func);
			if (_unityevent_invoke == null)
				return 0;
		}

		obj.RemoveListener(_unityevent_invoke);
		return 0;
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int InvokeEvent(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;

		lua.CheckArgsCount(2);
		// The casts on ToAny results throw InvalidCastException if an argument has another type.
		Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton> target = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>)lua.Translator.ToAny(1);
		Game.UI.UIComponent.KButton msgBase = (Game.UI.UIComponent.KButton)lua.Translator.ToAny(2);

		
		Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton>.InvokeEvent(target, msgBase);
		return 0;
	}
}
