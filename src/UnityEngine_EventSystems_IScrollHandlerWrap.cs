/*
 * Exposes IScrollHandler to Lua. Regist maps OnScroll and two helper names to static callbacks.
 * The OnScroll callback pulls the handler and a PointerEventData from the shared NorneLix.Lua
 * instance and invokes the C# method directly. No instance can be created from Lua.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IScrollHandlerWrap
{
    public UnityEngine_EventSystems_IScrollHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IScrollHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // These names are the only members that scripts will find on the registered library.
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IScrollHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnScroll", new LuaNativeFunction(OnScroll)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IScrollHandler", typeof(UnityEngine.EventSystems.IScrollHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IScrollHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IScrollHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // Uses the shared instance instead of L, and returns 1 for the single pushed Type.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnScroll(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IScrollHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IScrollHandler>(1);
        // Scroll input arrives as PointerEventData, so any other object type fails this cast.
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnScroll(arg0);
        return 0;
    }
}
