/*
 * Makes IPointerUpHandler usable from Lua. Once Regist has run, OnPointerUp takes a handler and a
 * PointerEventData from the shared instance's stack and calls the C# method. GetClassType returns
 * the cached interface Type, and New only signals an error.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IPointerUpHandlerWrap
{
    public UnityEngine_EventSystems_IPointerUpHandlerWrap()
    {
    }

    /// <summary>
    /// The interface Type is held statically and pushed unchanged on every query.
    /// </summary>
    private static Type classType = typeof(UnityEngine.EventSystems.IPointerUpHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IPointerUpHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnPointerUp", new LuaNativeFunction(OnPointerUp)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IPointerUpHandler", typeof(UnityEngine.EventSystems.IPointerUpHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IPointerUpHandler(LuaState L)
    {
        // New fails with a Lua error, because there is no constructor for an interface.
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IPointerUpHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnPointerUp(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IPointerUpHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IPointerUpHandler>(1);
        // The cast throws InvalidCastException for any object that is not a PointerEventData. A
        // null argument passes through unchanged.
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnPointerUp(arg0);
        return 0;
    }
}
