/*
 * Wraps IPointerExitHandler for Lua. Regist installs a constructor stub, a type query and an
 * OnPointerExit forwarder. The forwarder reads its two arguments through NorneLix.Lua.Inst and
 * passes them to the C# handler without returning anything. Scripts must already hold a handler
 * object, because New only raises an error.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IPointerExitHandlerWrap
{
    public UnityEngine_EventSystems_IPointerExitHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IPointerExitHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IPointerExitHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnPointerExit", new LuaNativeFunction(OnPointerExit)),
        };

        // Left empty because nothing besides the methods is exposed, yet the array is still passed
        // to RegistLib.
        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IPointerExitHandler", typeof(UnityEngine.EventSystems.IPointerExitHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IPointerExitHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IPointerExitHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnPointerExit(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Two values are required: the handler as self and the PointerEventData.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IPointerExitHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IPointerExitHandler>(1);
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnPointerExit(arg0);
        // Reports 0 results, because OnPointerExit returns void.
        return 0;
    }
}
