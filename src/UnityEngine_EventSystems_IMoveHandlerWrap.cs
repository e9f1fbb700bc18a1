/*
 * Makes IMoveHandler callable from Lua, forwarding a script's OnMove call to the C# handler
 * together with an AxisEventData argument. The class only registers callbacks. Argument conversion
 * goes through the shared NorneLix.Lua translator, and instance creation through New ends in a Lua
 * error.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IMoveHandlerWrap
{
    public UnityEngine_EventSystems_IMoveHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IMoveHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IMoveHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnMove", new LuaNativeFunction(OnMove)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IMoveHandler", typeof(UnityEngine.EventSystems.IMoveHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IMoveHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IMoveHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnMove(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Checks for the handler plus one event-data argument before any conversion takes place.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IMoveHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IMoveHandler>(1);
        // Unlike the pointer handlers, this takes AxisEventData. Passing a PointerEventData fails
        // the cast with InvalidCastException.
        UnityEngine.EventSystems.AxisEventData arg0 = (UnityEngine.EventSystems.AxisEventData)lua.Translator.ToAny(2);
        obj.OnMove(arg0);
        // Nothing is returned to Lua, because OnMove is void.
        return 0;
    }
}
