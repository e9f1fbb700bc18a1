using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.EventSystems.BaseEventData under AbstractEventData. New takes the owning
/// EventSystem, as Unity's constructor does.
/// </summary>
public class UnityEngine_EventSystems_BaseEventDataWrap
{
	private static Type classType = typeof(UnityEngine.EventSystems.BaseEventData);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_BaseEventData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.EventSystems.AbstractEventData is the super, so members registered on it
		// resolve for BaseEventData too.
		lua.RegistLib("UnityEngine.EventSystems.BaseEventData", typeof(UnityEngine.EventSystems.BaseEventData), methods, fields, typeof(UnityEngine.EventSystems.AbstractEventData));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_BaseEventData(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// The only argument is the event system the data belongs to.
		if (count == 1)
		{
			UnityEngine.EventSystems.BaseEventData obj = new UnityEngine.EventSystems.BaseEventData(lua.Translator.ToObject<UnityEngine.EventSystems.EventSystem>(1));
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.EventSystems.BaseEventData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
