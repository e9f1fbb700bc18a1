/*
 * Registers ISubmitHandler with Lua. A script's OnSubmit call takes the handler from argument 1
 * and BaseEventData from argument 2 via the shared translator, then runs the C# method. New raises
 * a Lua error, so handlers come only from C# objects that scripts are given.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_ISubmitHandlerWrap
{
    public UnityEngine_EventSystems_ISubmitHandlerWrap()
    {
    }

    /// <summary>
    /// Static field, so one Type object serves every GetClassType call.
    /// </summary>
    private static Type classType = typeof(UnityEngine.EventSystems.ISubmitHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_ISubmitHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnSubmit", new LuaNativeFunction(OnSubmit)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.ISubmitHandler", typeof(UnityEngine.EventSystems.ISubmitHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_ISubmitHandler(LuaState L)
    {
        // There is no constructor for an interface, so New raises a Lua error.
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.ISubmitHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnSubmit(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.ISubmitHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.ISubmitHandler>(1);
        // Because the target is BaseEventData, any event-data subclass converts. A non-event
        // object throws InvalidCastException.
        UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        obj.OnSubmit(arg0);
        return 0;
    }
}
