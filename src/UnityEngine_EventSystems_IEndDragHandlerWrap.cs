/*
 * Makes IEndDragHandler reachable from Lua. Regist maps script-visible names to static native
 * callbacks. When a script calls OnEndDrag, the callback converts the two stack values through the
 * shared translator and forwards them to the C# handler. Scripts get a Type object or an error
 * from the other two entries, never a new instance.
 */
using System;
using KeraLua;

public class UnityEngine_EventSystems_IEndDragHandlerWrap
{
    public UnityEngine_EventSystems_IEndDragHandlerWrap()
    {
    }

    /// <summary>
    /// Static, so the Type is looked up once and shared by every GetClassType call.
    /// </summary>
    private static Type classType = typeof(UnityEngine.EventSystems.IEndDragHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] member = new LuaMethod[]
        {
            new LuaMethod("New", new LuaNativeFunction(_CreateUnityEngine_EventSystems_IEndDragHandler)),
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("OnEndDrag", new LuaNativeFunction(OnEndDrag)),
        };

        LuaField[] field = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.EventSystems.IEndDragHandler", typeof(UnityEngine.EventSystems.IEndDragHandler), member, field, null);
    }

    /// <summary>
    /// Lets AOT builds hand this static method to native Lua as a callback, which is why every
    /// callback here is static.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateUnityEngine_EventSystems_IEndDragHandler(LuaState L)
    {
        NLua.LuaLib.LuaLError(L, "UnityEngine.EventSystems.IEndDragHandler class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int OnEndDrag(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.EventSystems.IEndDragHandler obj = lua.Translator.ToObject<UnityEngine.EventSystems.IEndDragHandler>(1);
        // Only a PointerEventData or null survives this cast; any other object throws
        // InvalidCastException before OnEndDrag runs.
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
        obj.OnEndDrag(arg0);
        return 0;
    }
}
