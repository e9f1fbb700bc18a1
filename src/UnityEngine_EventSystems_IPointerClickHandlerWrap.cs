/*
 * Binds IPointerClickHandler into Lua. Regist publishes a name-to-delegate table. Afterwards, a
 * script that holds a click handler can call OnPointerClick on it with a PointerEventData, and the
 * call runs the C# implementation synchronously. The callbacks read from NorneLix.Lua.Inst, so
 * they rely on that instance being set.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IPointerClickHandlerWrap
{
    public UnityEngine_EventSystems_IPointerClickHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IPointerClickHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // Each name is bound to its delegate directly, so a script-visible name can change without
        // touching the C# method that it calls.
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IPointerClickHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnPointerClick", new LuaNativeFunction(OnPointerClick)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IPointerClickHandler", typeof(UnityEngine.EventSystems.IPointerClickHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IPointerClickHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IPointerClickHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnPointerClick(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        // Converts argument 1 to the interface. The handler is whatever object the script passed
        // as self.
        UnityEngine.EventSystems.IPointerClickHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IPointerClickHandler>(1);
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnPointerClick(arg0);
        return 0;
    }
}
