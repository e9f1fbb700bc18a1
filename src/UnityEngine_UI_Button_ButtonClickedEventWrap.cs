using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.UI.Button.ButtonClickedEvent, the type of Button.onClick. Its Lua name
/// nests under UnityEngine.UI.Button, so Exporter registers it after Button.
/// </summary>
public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	private static Type classType = typeof(UnityEngine.UI.Button.ButtonClickedEvent);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_Button_ButtonClickedEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Events.UnityEvent is the super, so members registered on it resolve for
		// ButtonClickedEvent too.
		lua.RegistLib("UnityEngine.UI.Button.ButtonClickedEvent", typeof(UnityEngine.UI.Button.ButtonClickedEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_Button_ButtonClickedEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.UI.Button.ButtonClickedEvent obj = new UnityEngine.UI.Button.ButtonClickedEvent();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.Button.ButtonClickedEvent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
