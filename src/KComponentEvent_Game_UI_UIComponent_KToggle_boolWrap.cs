/*
 * Lets Lua drive KComponentEvent<KToggle, bool> through native callbacks that Regist binds under
 * one library name. New creates an event. AddListener adds either a C# UnityAction or a wrapped
 * Lua function, and in the second case it stores the wrapper in DelegateFactory keyed by event and
 * function. RemoveListener looks up that stored wrapper so the event can remove the same delegate
 * instance it holds. InvokeEvent reads a toggle and a flag from the stack and fires the event
 * through the type's static InvokeEvent.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using NLua;



public class KComponentEvent_Game_UI_UIComponent_KToggle_boolWrap
{
	public KComponentEvent_Game_UI_UIComponent_KToggle_boolWrap(){}

    /// <summary>
    /// The closed generic type, cached for GetClassType to push.
    /// </summary>
    private static System.Type classType = typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>);
	
	public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateKComponentEvent_Game_UI_UIComponent_KToggle_bool),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("InvokeEvent", InvokeEvent),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        // Registration pairs the Lua name with the C# type, the five functions, no fields and the
        // matching UnityEvent<KToggle, bool> type.
        lua.RegistLib("KComponentEvent_Game.UI.UIComponent.KToggle_bool", typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>), methods, fields, typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggle, bool>));
    }

    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int _CreateKComponentEvent_Game_UI_UIComponent_KToggle_bool(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
	    // Only an argument-free call constructs; any stack entry, even the library table from
	    // colon syntax, leads to the Lua error.
	    if (count == 0)
		{
	    	var ret = new Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>();
		    
			lua.Translator.PushObject(ret);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle,bool>.New");
			return 0;
		}
    }

    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(classType);
        return 1;
    }
    
    
    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int AddListener(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.CheckArgsCount(2);

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        // Values other than Lua functions are read as UnityAction<KToggle, bool> and go straight
        // to the event without being recorded.
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The wrapper forwards the toggle and flag to the Lua function and throws away what
            // that function returns.
            aa = (param0, param1) => 
            {
                var rets = lua.CallFunction(func, param0, param1);                    
            };
            // Without this record, a later removal would build a different delegate that the event
            // would not recognise as the one it holds.
            DelegateFactory.AddLuaListener(self, func, aa);
        }
        
        self.AddListener(aa);

        return 0;
    }    
    
    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int RemoveListener(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.CheckArgsCount(2);

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The delegate that AddListener made for this function, if any, is the one removed.
            aa = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggle, bool>)DelegateFactory.TakeLuaListener(self, func);
            // No delegate on record for this function means there is nothing to remove, so the
            // call returns zero results and leaves the event unchanged.
            if (aa == null)
                return 0;
        }
        
        self.RemoveListener(aa);

        return 0;
    }    
    
    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int InvokeEvent(LuaState L)
    {
        Lua lua = Lua.Inst;

        // Expected stack values are the event, the toggle and the flag.
        lua.CheckArgsCount(3);

        var holder = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>)lua.Translator.ToAny(1);
        var arg0 = (Game.UI.UIComponent.KToggle)lua.Translator.ToAny(2);
        // The flag is read with ToBoolean rather than through ToAny, so it needs no cast.
        var arg1 = lua.Translator.ToBoolean(3);

        Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>.InvokeEvent(holder, arg0, arg1);

        return 0;
    }    
}
