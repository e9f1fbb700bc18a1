/*
 * Binds ISelectHandler into Lua so that scripts can call OnSelect on an existing handler. Its
 * event argument is cast to BaseEventData rather than pointer data. Regist must run before use,
 * and each callback reads its values through NorneLix.Lua.Inst instead of the LuaState it is
 * given.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_ISelectHandlerWrap
{
    public UnityEngine_EventSystems_ISelectHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.ISelectHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_ISelectHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnSelect", new LuaNativeFunction(OnSelect)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.ISelectHandler", typeof(UnityEngine.EventSystems.ISelectHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_ISelectHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.ISelectHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnSelect(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Checks for self plus one event-data argument before converting either value.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.ISelectHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.ISelectHandler>(1);
        // The cast targets BaseEventData, the base type, so a PointerEventData or AxisEventData
        // object is accepted as well.
        UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        obj.OnSelect(arg0);
        // OnSelect returns nothing, so 0 results are reported.
        return 0;
    }
}
