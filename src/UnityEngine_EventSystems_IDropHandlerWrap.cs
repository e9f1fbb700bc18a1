/*
 * Registers the IDropHandler interface as a Lua library whose OnDrop entry forwards a script call
 * to the C# handler given as argument 1. Creation through New is rejected. Every callback takes
 * its values from NorneLix.Lua.Inst, so the arguments are only seen when that instance wraps the
 * calling state.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IDropHandlerWrap
{
    public UnityEngine_EventSystems_IDropHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IDropHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IDropHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnDrop", new LuaNativeFunction(OnDrop)),
        };

        // No fields are exposed, but an empty array is still passed to RegistLib.
        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IDropHandler", typeof(UnityEngine.EventSystems.IDropHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IDropHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IDropHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnDrop(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Two arguments are expected: the handler at index 1 and the PointerEventData at index 2,
        // as a call of the form handler:OnDrop(data) supplies them.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IDropHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IDropHandler>(1);
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnDrop(arg0);
        // OnDrop is void, so nothing is pushed and 0 results are reported to Lua.
        return 0;
    }
}
