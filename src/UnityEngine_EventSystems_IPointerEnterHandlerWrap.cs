/*
 * Exposes IPointerEnterHandler to Lua scripts. Regist installs native callbacks under Lua names. A
 * script's OnPointerEnter call is then translated into a direct call on the C# handler, with the
 * pointer data cast from the second stack slot. Like the other wrappers here, it offers no
 * constructor.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IPointerEnterHandlerWrap
{
    public UnityEngine_EventSystems_IPointerEnterHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IPointerEnterHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // The string keys are what Lua indexes. The delegates are what actually run.
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IPointerEnterHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnPointerEnter", new LuaNativeFunction(OnPointerEnter)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IPointerEnterHandler", typeof(UnityEngine.EventSystems.IPointerEnterHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IPointerEnterHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IPointerEnterHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // One pushed value, so the function returns 1.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnPointerEnter(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IPointerEnterHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IPointerEnterHandler>(1);
        // A non-PointerEventData argument throws InvalidCastException here, and a null argument
        // reaches OnPointerEnter as null.
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnPointerEnter(arg0);
        return 0;
    }
}
