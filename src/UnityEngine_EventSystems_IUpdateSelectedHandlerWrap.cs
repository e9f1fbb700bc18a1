/*
 * Exposes IUpdateSelectedHandler to Lua. Regist maps names to static native callbacks.
 * OnUpdateSelected converts the handler and a BaseEventData from the shared instance's stack and
 * calls the C# method, returning nothing to the script. The remaining entries give scripts the
 * Type or an error, never an instance.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IUpdateSelectedHandlerWrap
{
    public UnityEngine_EventSystems_IUpdateSelectedHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IUpdateSelectedHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // The Lua-visible names bound to the callbacks below. The strings are what scripts use.
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IUpdateSelectedHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnUpdateSelected", new LuaNativeFunction(OnUpdateSelected)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IUpdateSelectedHandler", typeof(UnityEngine.EventSystems.IUpdateSelectedHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IUpdateSelectedHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IUpdateSelectedHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // Pushes on the shared instance and returns 1, because exactly one value was added.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnUpdateSelected(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Requires the handler as self and one event-data argument.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IUpdateSelectedHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IUpdateSelectedHandler>(1);
        // The cast to BaseEventData accepts any event-data subclass. Any other object fails with
        // InvalidCastException.
        UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        obj.OnUpdateSelected(arg0);
        return 0;
    }
}
