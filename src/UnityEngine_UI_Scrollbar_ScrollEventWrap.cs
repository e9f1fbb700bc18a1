using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.UI.Scrollbar.ScrollEvent, the type of Scrollbar.onValueChanged. Its Lua
/// name nests under UnityEngine.UI.Scrollbar, so Exporter registers it after Scrollbar.
/// </summary>
public class UnityEngine_UI_Scrollbar_ScrollEventWrap
{
	private static Type classType = typeof(UnityEngine.UI.Scrollbar.ScrollEvent);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_Scrollbar_ScrollEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Events.UnityEvent<float> is the super, so members registered on it resolve
		// for ScrollEvent too.
		lua.RegistLib("UnityEngine.UI.Scrollbar.ScrollEvent", typeof(UnityEngine.UI.Scrollbar.ScrollEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent<float>));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_Scrollbar_ScrollEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.UI.Scrollbar.ScrollEvent obj = new UnityEngine.UI.Scrollbar.ScrollEvent();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.Scrollbar.ScrollEvent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
