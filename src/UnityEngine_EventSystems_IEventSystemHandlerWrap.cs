/*
 * Registers the IEventSystemHandler interface in Lua with only a constructor stub and a type
 * query, because the interface declares no methods to forward. Scripts can obtain its Type but
 * cannot create instances.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IEventSystemHandlerWrap
{
    public UnityEngine_EventSystems_IEventSystemHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IEventSystemHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // Only two entries, because there is no handler method to expose.
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IEventSystemHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IEventSystemHandler", typeof(UnityEngine.EventSystems.IEventSystemHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IEventSystemHandler(LuaState L)
    {
        // New errors whenever it is called, because an interface has no constructor to run.
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IEventSystemHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }
}
