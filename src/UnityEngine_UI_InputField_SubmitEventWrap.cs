using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.UI.InputField.SubmitEvent, the type of InputField.onEndEdit, under
/// UnityEvent<string>.
/// </summary>
public class UnityEngine_UI_InputField_SubmitEventWrap
{
	private static Type classType = typeof(UnityEngine.UI.InputField.SubmitEvent);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_InputField_SubmitEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Events.UnityEvent<string> is the super, so members registered on it resolve
		// for SubmitEvent too.
		lua.RegistLib("UnityEngine.UI.InputField.SubmitEvent", typeof(UnityEngine.UI.InputField.SubmitEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent<string>));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_InputField_SubmitEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.UI.InputField.SubmitEvent obj = new UnityEngine.UI.InputField.SubmitEvent();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.InputField.SubmitEvent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
