/*
 * Publishes IPointerDownHandler to Lua as a small library. Its OnPointerDown entry checks for two
 * arguments, converts them with the shared translator, and calls the C# handler. The New entry
 * raises a Lua error, and GetClassType hands back the interface's Type.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IPointerDownHandlerWrap
{
    public UnityEngine_EventSystems_IPointerDownHandlerWrap()
    {
    }

    /// <summary>
    /// Initialized once with the class and reused by every GetClassType call.
    /// </summary>
    private static Type classType = typeof(UnityEngine.EventSystems.IPointerDownHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IPointerDownHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnPointerDown", new LuaNativeFunction(OnPointerDown)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IPointerDownHandler", typeof(UnityEngine.EventSystems.IPointerDownHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IPointerDownHandler(LuaState L)
    {
        // Interfaces cannot be instantiated, so New reports an error to the calling script.
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IPointerDownHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnPointerDown(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IPointerDownHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IPointerDownHandler>(1);
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        // The call is forwarded directly, so any exception thrown by the handler propagates out of
        // this callback.
        obj.OnPointerDown(arg0);
        return 0;
    }
}
