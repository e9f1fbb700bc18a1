using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.EventSystems.PointerEventData under BaseEventData. New takes the owning
/// EventSystem, as Unity's constructor does.
/// </summary>
public class UnityEngine_EventSystems_PointerEventDataWrap
{
	private static Type classType = typeof(UnityEngine.EventSystems.PointerEventData);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_EventSystems_PointerEventData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.EventSystems.BaseEventData is the super, so members registered on it
		// resolve for PointerEventData too.
		lua.RegistLib("UnityEngine.EventSystems.PointerEventData", typeof(UnityEngine.EventSystems.PointerEventData), methods, fields, typeof(UnityEngine.EventSystems.BaseEventData));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_EventSystems_PointerEventData(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// The only argument is the event system the data belongs to.
		if (count == 1)
		{
			UnityEngine.EventSystems.PointerEventData obj = new UnityEngine.EventSystems.PointerEventData(lua.Translator.ToObject<UnityEngine.EventSystems.EventSystem>(1));
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.EventSystems.PointerEventData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
