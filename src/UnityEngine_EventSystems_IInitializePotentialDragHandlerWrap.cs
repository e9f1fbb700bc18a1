/*
 * Exposes IInitializePotentialDragHandler to Lua. After Regist, a script call to
 * OnInitializePotentialDrag pops the handler and its PointerEventData off the shared instance's
 * stack and invokes the C# method directly. The New entry only raises an error, so the handler
 * must already exist as a C# object that the script passes in.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IInitializePotentialDragHandlerWrap
{
    public UnityEngine_EventSystems_IInitializePotentialDragHandlerWrap()
    {
    }

    private static Type classType = typeof(UnityEngine.EventSystems.IInitializePotentialDragHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IInitializePotentialDragHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnInitializePotentialDrag", new LuaNativeFunction(OnInitializePotentialDrag)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        // The Lua name and the Type both name the same interface. Keep them in step when editing,
        // or scripts will see a name that does not match the type it registers.
        lua.RegistLib("UnityEngine.EventSystems.IInitializePotentialDragHandler", typeof(UnityEngine.EventSystems.IInitializePotentialDragHandler), member, field, null);
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IInitializePotentialDragHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IInitializePotentialDragHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // Pushes through the shared instance rather than L. The return value of 1 tells Lua that
        // one result is on the stack.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnInitializePotentialDrag(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Expects the handler object and then its PointerEventData. A colon call from Lua supplies
        // the object as argument 1.
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IInitializePotentialDragHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IInitializePotentialDragHandler>(1);
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnInitializePotentialDrag(arg0);
        return 0;
    }
}
