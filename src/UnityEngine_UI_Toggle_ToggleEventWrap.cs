using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.UI.Toggle.ToggleEvent, the type of Toggle.onValueChanged, under
/// UnityEvent<bool>.
/// </summary>
public class UnityEngine_UI_Toggle_ToggleEventWrap
{
	private static Type classType = typeof(UnityEngine.UI.Toggle.ToggleEvent);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_Toggle_ToggleEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Events.UnityEvent<bool> is the super, so members registered on it resolve
		// for ToggleEvent too.
		lua.RegistLib("UnityEngine.UI.Toggle.ToggleEvent", typeof(UnityEngine.UI.Toggle.ToggleEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent<bool>));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_Toggle_ToggleEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.UI.Toggle.ToggleEvent obj = new UnityEngine.UI.Toggle.ToggleEvent();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.Toggle.ToggleEvent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
