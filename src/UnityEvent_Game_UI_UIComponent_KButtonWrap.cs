/*
 * Exposes UnityEvent<KButton> to Lua scripts as a library of static callbacks, which Regist binds
 * under one Lua name. AddListener and RemoveListener share state through DelegateFactory. A Lua
 * function passed to AddListener is wrapped in a C# closure and the pair is recorded, so a later
 * RemoveListener with the same function can find that exact closure. Invoke raises the event with
 * a KButton read from the Lua stack.
 */
using System;
using AOT;
using NorneLix;
using Game.UI.UIComponent;

public class UnityEvent_Game_UI_UIComponent_KButtonWrap
{
    public UnityEvent_Game_UI_UIComponent_KButtonWrap()
    {

    }

    static Type classType = typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>);

    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUnityEvent_Game_UI_UIComponent_KButton),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("Invoke", Invoke),
        };
        LuaField[] fields = new LuaField[0];
        lua.RegistLib("UnityEvent_Game.UI.UIComponent.KButton", typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>), methods, fields, typeof(UnityEngine.Events.UnityEventBase));
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateUnityEvent_Game_UI_UIComponent_KButton(KeraLua.LuaState L)
    {
        // Lua-side New always raises a Lua error, so scripts can only use events handed to them
        // from C#.
        NLua.LuaLib.LuaLError(L, "UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton> class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        // Returns 1 because one value, the Type object, is left on the Lua stack.
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int AddListener(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>>(1);
        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton> arg0 = null;
        var type0 = NLua.LuaLib.LuaType(L, 2);
        // Slot 2 holds either an existing UnityAction object or a plain Lua function, and only a
        // function needs a C# wrapper.
        if (type0 != NLua.LuaTypes.Function)
        {
            arg0 =  lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>>(2);
        }
        else
        {
            LuaFunction func = lua.Translator.ToFunction(2);
            // Each call builds a new closure, so adding the same Lua function twice registers two
            // listeners. Whatever the Lua call returns is discarded.
            arg0 = (Game.UI.UIComponent.KButton param0) =>
            {
                object[] objs1 = lua.CallFunction(func, param0);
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
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>>(1);
        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton> arg0 = null;
        var type0 = NLua.LuaLib.LuaType(L, 2);
        if (type0 != NLua.LuaTypes.Function)
        {
            arg0 =  lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>>(2);
        }
        else
        {
            LuaFunction func = lua.Translator.ToFunction(2);
            // Null means no closure was recorded for this event and function, so the call returns
            // without touching the event.
            arg0 = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton>)DelegateFactory.TakeLuaListener(obj, func);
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
        lua.CheckArgsCount(2);
        UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton> obj = lua.Translator.ToObject<UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton>>(1);
        // The slot 2 value is cast directly, so a value that is not a KButton throws
        // InvalidCastException.
        Game.UI.UIComponent.KButton arg0 = (Game.UI.UIComponent.KButton)lua.Translator.ToAny(2);
        obj.Invoke(arg0);
        return 0;
    }
}
