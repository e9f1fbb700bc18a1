/*
 * Binds the IDragHandler interface into Lua so that scripts can invoke OnDrag on handler objects
 * they already hold. Regist must run first. After that, each callback reads its arguments through
 * the shared NorneLix.Lua instance, not through the LuaState it receives.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IDragHandlerWrap
{
    public UnityEngine_EventSystems_IDragHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IDragHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IDragHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnDrag", new LuaNativeFunction(OnDrag)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IDragHandler", typeof(UnityEngine.EventSystems.IDragHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IDragHandler(LuaState L)
    {
        // An interface cannot be constructed, so a Lua call to New raises a Lua error instead of
        // returning an object.
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IDragHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // Returns 1 because exactly one value, the cached Type, was pushed.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnDrag(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IDragHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IDragHandler>(1);
        // A direct cast, so any object other than a PointerEventData throws InvalidCastException
        // here, while null passes through to the handler.
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnDrag(arg0);
        return 0;
    }
}
