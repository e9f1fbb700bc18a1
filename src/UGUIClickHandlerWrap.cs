/*
 * Exposes the UGUIClickHandler component to Lua through static callbacks that work on the stack of
 * the shared NorneLix.Lua.Inst instance. Regist gives RegistLib a method table and a field table.
 * The callbacks then read arguments by stack index (slot 1 is the handler, slot 2 the argument or
 * new value), call into the component and push results back. The onPointerClick setter is where
 * Lua code enters the C# side: a Lua function assigned to it is wrapped in a ClickEvtDelegate, and
 * when that delegate is invoked it calls the function with the GameObject and PointerEventData.
 */
using UnityEngine;
using System;
using AOT;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UGUIClickHandlerWrap
{
    /// <summary>
    /// Cached type handed to RegistLib and pushed by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(UGUIClickHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // Names Lua scripts see on the class table; "__eq" is Lua's equality metamethod name,
        // registered here to Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUGUIClickHandler),
            new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Get", Get),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property-style entry: reading onPointerClick from Lua runs the getter, and assigning to
		// it runs the setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onPointerClick", get_onPointerClick, set_onPointerClick),            
		};

		lua.RegistLib("UGUIClickHandler", classType, regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// Bound to New, but it only raises a Lua error, so handlers have to be obtained through Get.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUGUIClickHandler(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "UGUIClickHandler class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method as callable from native code under ahead-of-time
	/// compilation; every callback here is static, carries it, and receives only the LuaState.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
	{
		// Each callback returns the count of values it pushed onto the Lua stack, here one: the
		// Type object.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
        
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_onPointerClick(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        UGUIClickHandler obj = lua.Translator.ToObject<UGUIClickHandler>(1);

        // When slot 1 does not resolve to a handler, a Lua error naming the field is raised.
        if (obj == null)
        {
			NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index onPointerClick on a nil(c#) value");
        }

        lua.Translator.Push((System.Delegate)obj.onPointerClick);
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_onPointerClick(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        object o = lua.Translator.ToObject(1);
        UGUIClickHandler obj = lua.Translator.ToObject<UGUIClickHandler>(1);

        if (obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index onPointerClick on a nil(c#) value");
        }

        // The Lua type of slot 2 decides the path: functions are wrapped, while any other value
        // must already be a ClickEvtDelegate, or the cast throws InvalidCastException.
        NLua.LuaTypes type = NLua.LuaLib.LuaType(L, 2);

        if (type != NLua.LuaTypes.Function)
        {
            obj.onPointerClick = (UGUIClickHandler.ClickEvtDelegate)lua.Translator.ToAny(2);
        }
        else
        {
            // The lambda captures both the LuaFunction and the Lua instance, so the function stays
            // referenced while onPointerClick holds the wrapper; whatever the Lua function returns
            // is dropped.
            NorneLix.LuaFunction args = lua.Translator.ToFunction(2);
            obj.onPointerClick = (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) => {
				object[] func = lua.CallFunction(args, new object[] { param0, param1 });
			};
        }

        return 0;
    }

    /// <summary>
    /// Casts slot 1 to GameObject, so a wrong-typed argument fails before UGUIClickHandler.Get
    /// runs; the result is pushed as a UnityEngine.Object.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int Get(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
        UnityEngine.GameObject param0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
		UGUIClickHandler o = UGUIClickHandler.Get(param0);
        lua.Translator.Push((UnityEngine.Object)o);
		return 1;
    }

    /// <summary>
    /// Lets Lua call the handler's OnPointerClick directly; the two expected values are the handler
    /// in slot 1 and the PointerEventData in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int OnPointerClick(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
        UGUIClickHandler obj = lua.Translator.ToObject<UGUIClickHandler>(1);                
        UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerClick(param0);
		return 0;
    }

    /// <summary>
    /// Both operands go through 'as UnityEngine.Object', so any non-Unity value becomes null;
    /// Unity's overloaded == then compares identity, and two non-Unity values compare equal because
    /// both are null.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Lua_Eq(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Object a = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object b = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = (a == b);
        lua.Translator.Push(o);
        return 1;
    }
}
