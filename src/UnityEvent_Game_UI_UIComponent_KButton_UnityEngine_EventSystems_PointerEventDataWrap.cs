/*
 * Exposes UnityEvent<KButton, PointerEventData> to Lua scripts as a library of static callbacks,
 * which Regist binds under one Lua name. The flow matches the single-argument KButton wrapper, but
 * listeners and invocations carry two arguments. AddListener wraps a Lua function in a
 * two-parameter C# closure and records it with DelegateFactory. RemoveListener looks that closure
 * up by event and function to unregister it. Invoke reads the button and the pointer data from
 * stack slots 2 and 3 and raises the event with both.
 */
using System;
using AOT;
using NorneLix;
using Game.UI.UIComponent;

public class UnityEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventDataWrap
{
    public UnityEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventDataWrap()
    {

    }

    static Type classType = typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>);

    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUnityEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("Invoke", Invoke),
        };
        LuaField[] fields = new LuaField[0];
        lua.RegistLib("UnityEvent_Game.UI.UIComponent.KButton_UnityEngine.EventSystems.PointerEventData", typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateUnityEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData(KeraLua.LuaState L)
    {
        // Lua-side New always raises a Lua error, so scripts can only use events handed to them
        // from C#.
        NLua.LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton,UnityEngine.EventSystems.PointerEventData> class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        // Returns 1 because the pushed Type object is the single value left on the Lua stack.
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int AddListener(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(1);
        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> arg0 = null;
        var type0 = NLua.LuaLib.LuaType(L, 2);
        // Slot 2 holds either an existing two-argument UnityAction or a plain Lua function, and
        // only a function needs a C# wrapper.
        if (type0 != NLua.LuaTypes.Function)
        {
            arg0 =  lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(2);
        }
        else
        {
            LuaFunction func = lua.Translator.ToFunction(2);
            // The closure forwards both event arguments to the Lua function in order, button first
            // and pointer data second. A new closure is built on every call, and the Lua results
            // are discarded.
            arg0 = (Game.UI.UIComponent.KButton param0, UnityEngine.EventSystems.PointerEventData param1) =>
            {
                object[] objs1 = lua.CallFunction(func, param0, param1);
            };
            // Recording the event, function and closure together lets RemoveListener get back this
            // exact delegate, because a newly built closure would not compare equal to it.
            DelegateFactory.AddLuaListener(obj, func, arg0);
        }

        obj.AddListener(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int RemoveListener(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(1);
        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> arg0 = null;
        var type0 = NLua.LuaLib.LuaType(L, 2);
        if (type0 != NLua.LuaTypes.Function)
        {
            arg0 =  lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(2);
        }
        else
        {
            LuaFunction func = lua.Translator.ToFunction(2);
            // A null result means no closure was recorded for this event and function, so the call
            // returns without removing anything.
            arg0 = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>)DelegateFactory.TakeLuaListener(obj, func);
            if (arg0 == null)
                return 0;
        }

        obj.RemoveListener(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Invoke(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // Three arguments are needed here: the event itself, the button and the pointer data.
        lua.CheckArgsCount(3);
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(1);
        Game.UI.UIComponent.KButton arg0 = (Game.UI.UIComponent.KButton)lua.Translator.ToAny(2);
        // Both values are cast directly from the stack, so a wrong type in slot 2 or 3 throws
        // InvalidCastException before the event fires.
        UnityEngine.EventSystems.PointerEventData arg1 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(3);
        obj.Invoke(arg0, arg1);
        return 0;
    }
}
