using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers the argument-less UnityEngine.Events.UnityEvent under UnityEventBase.
/// </summary>
public class UnityEngine_Events_UnityEventWrap
{
	private static Type classType = typeof(UnityEngine.Events.UnityEvent);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_Events_UnityEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.Events.UnityEventBase is the super, so members registered on it resolve for
		// UnityEvent too.
		lua.RegistLib("UnityEngine.Events.UnityEvent", typeof(UnityEngine.Events.UnityEvent), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_Events_UnityEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.Events.UnityEvent obj = new UnityEngine.Events.UnityEvent();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.Events.UnityEvent.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
