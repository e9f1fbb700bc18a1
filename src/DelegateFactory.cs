/*
 * Wraps Lua functions in delegates of specific CLR and UnityEvent types, and remembers which
 * delegate was made for which Lua function on an event. Regist fills a table that maps each
 * delegate type to a factory. CreateDelegate looks up the requested type and runs its factory, and
 * returns null for any type that is not in the table. Each delegate a factory produces forwards
 * its arguments to CallFunction on the Lua instance captured when the delegate was made.
 * AddLuaListener and TakeLuaListener keep per-event pairs so that removing a listener finds the
 * exact delegate that was added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NorneLix;

public static class DelegateFactory
{
	/// <summary>
	/// Signature that every factory below matches: it takes a Lua function and returns a delegate
	/// of one fixed type.
	/// </summary>
	delegate Delegate DelegateValue(LuaFunction func);
	/// <summary>
	/// Keyed by exact delegate Type, so a lookup does not match through variance or base types.
	/// Regist must run before CreateDelegate can find anything.
	/// </summary>
	private static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();
	// Delegates that the event wraps made for Lua functions, per event, so RemoveListener with the
	// same function finds the delegate that AddListener added.
	private static ConditionalWeakTable<object, List<KeyValuePair<LuaFunction, Delegate>>> luaListeners = new ConditionalWeakTable<object, List<KeyValuePair<LuaFunction, Delegate>>>();

	[NoToLua]
	public static void AddLuaListener(object evt, LuaFunction func, Delegate listener)
	{
		// GetOrCreateValue makes an empty list the first time an event is seen. Adding the same
		// function twice keeps both pairs.
		luaListeners.GetOrCreateValue(evt).Add(new KeyValuePair<LuaFunction, Delegate>(func, listener));
	}

	/// <summary>
	/// Returns and forgets the delegate added last for this function on this event, or null.
	/// </summary>
	[NoToLua]
	public static Delegate TakeLuaListener(object evt, LuaFunction func)
	{
		List<KeyValuePair<LuaFunction, Delegate>> listeners;
		if (!luaListeners.TryGetValue(evt, out listeners))
			return null;
		// Searching from the end takes the most recent pairing first. For example, if func was
		// added with delegate A and then with B, the first call returns B, the second A, and the
		// third null. Matching uses LuaFunction's Equals.
		int index = listeners.FindLastIndex(p => p.Key.Equals(func));
		if (index < 0)
			return null;
		Delegate listener = listeners[index].Value;
		listeners.RemoveAt(index);
		return listener;
	}
	[NoToLua]
	public static void Regist(KeraLua.LuaState L)
	{
		// L is not read; the table is static. Dictionary.Add throws on a duplicate key, so a
		// second Regist without Clear in between fails on this first entry.
		dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateValue(Action_GameObject));
		dict.Add(typeof(System.Action), new DelegateValue(Action));
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateValue(UnityEngine_Events_UnityAction));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>), new DelegateValue(UnityAction_Game_UI_UIComponent_KButton));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool>), new DelegateValue(UnityAction_Game_UI_UIComponent_KToggle_bool));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int>), new DelegateValue(UnityAction_Game_UI_UIComponent_KToggleGroup_int));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>), new DelegateValue(UnityAction_Game_UI_UIComponent_KScrollPage));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>), new DelegateValue(UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KSlider, float>), new DelegateValue(UnityAction_Game_UI_UIComponent_KSlider_float));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KList, int>), new DelegateValue(UnityAction_Game_UI_UIComponent_KList_int));
		dict.Add(typeof(UnityEngine.Events.UnityAction<Game.UI.UIComponent.KList, Game.UI.UIComponent.KListItem>), new DelegateValue(UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem));
	}
	[NoToLua]
	public static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		DelegateValue dv = null;
		// An unregistered type yields null rather than an exception, so callers must check the
		// result.
		if (!dict.TryGetValue(t, out dv))
		{
			return null;
		}
		return dv(func);
	}

	public static Delegate Action_GameObject(LuaFunction func)
	{
		// Lua.Inst is read once, when the delegate is created, and not each time the delegate
		// fires. Every factory below follows the same pattern.
		Lua lua = Lua.Inst;
		Action<UnityEngine.GameObject> action = delegate (UnityEngine.GameObject param0) 
		{
			// The Lua results are discarded because Action returns void. Every wrapper below does
			// the same.
			object[] ret = lua.CallFunction(func, param0 );
		};
		return action;
	}
	public static Delegate Action(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		Action action = delegate() 
		{
			// A parameterless wrapper calls the function with no arguments. The wrapper below is
			// the same but typed as UnityAction.
			object[] ret = lua.CallFunction(func );
		};
		return action;
	}
	public static Delegate UnityEngine_Events_UnityAction(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction action = delegate() 
		{
			object[] ret = lua.CallFunction(func );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KButton(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton> action = delegate (Game.UI.UIComponent.KButton param0) 
		{
			object[] ret = lua.CallFunction(func, param0 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KToggle_bool(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool> action = delegate (Game.UI.UIComponent.KToggle param0, bool param1) 
		{
			// Arguments reach Lua in the same order the delegate receives them, here the toggle
			// and then the bool.
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KToggleGroup_int(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int> action = delegate (Game.UI.UIComponent.KToggleGroup param0, int param1) 
		{
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KScrollPage(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage> action = delegate (Game.UI.UIComponent.KScrollPage param0) 
		{
			object[] ret = lua.CallFunction(func, param0 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> action = delegate (Game.UI.UIComponent.KButton param0, UnityEngine.EventSystems.PointerEventData param1) 
		{
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KSlider_float(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KSlider, float> action = delegate (Game.UI.UIComponent.KSlider param0, float param1) 
		{
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KList_int(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KList, int> action = delegate (Game.UI.UIComponent.KList param0, int param1) 
		{
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static Delegate UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem(LuaFunction func)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Events.UnityAction<Game.UI.UIComponent.KList, Game.UI.UIComponent.KListItem> action = delegate (Game.UI.UIComponent.KList param0, Game.UI.UIComponent.KListItem param1) 
		{
			// This is the last registered signature. Adding a new type requires both a factory
			// like this one and a matching entry in Regist.
			object[] ret = lua.CallFunction(func, param0, param1 );
		};
		return action;
	}
	public static void Clear()
	{
		// Only the type table is emptied; the Lua listener pairs stay. CreateDelegate returns null
		// for every type until Regist runs again.
		dict.Clear();
	}
}
