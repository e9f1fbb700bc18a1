/*
 * Gives Lua scripts access to KComponentEvent<KToggleGroup, int> through static callbacks
 * registered under one library name by Regist. Each callback pulls its arguments off the Lua stack
 * and returns the number of values it pushed. Scripts build events with New and add or remove
 * handlers by passing either a C# UnityAction or a Lua function. Lua functions are wrapped in
 * two-parameter delegates, and DelegateFactory keeps the event-function-delegate link that removal
 * depends on. InvokeEvent raises the event with a toggle group and an integer read from the stack.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using NLua;



public class KComponentEvent_Game_UI_UIComponent_KToggleGroup_intWrap
{
	public KComponentEvent_Game_UI_UIComponent_KToggleGroup_intWrap(){}

    /// <summary>
    /// Closed generic type computed once and returned by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>);
	
	public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateKComponentEvent_Game_UI_UIComponent_KToggleGroup_int),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("InvokeEvent", InvokeEvent),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        // Publishes the five functions and no fields under the Lua name, along with the
        // UnityEvent<KToggleGroup, int> type.
        lua.RegistLib("KComponentEvent_Game.UI.UIComponent.KToggleGroup_int", typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>), methods, fields, typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KToggleGroup, int>));
    }

    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int _CreateKComponentEvent_Game_UI_UIComponent_KToggleGroup_int(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
	    // New accepts no arguments at all; a count of 1 or more, as from colon syntax, raises the
	    // Lua error.
	    if (count == 0)
		{
	    	var ret = new Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>();
		    
			lua.Translator.PushObject(ret);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup,int>.New");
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

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        // A C# UnityAction<KToggleGroup, int> taken from the stack is added as is, and
        // DelegateFactory never sees it.
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The lambda hands the group and the int to the Lua function; any return values of
            // that call are dropped.
            aa = (param0, param1) => 
            {
                var rets = lua.CallFunction(func, param0, param1);                    
            };
            // The stored instance is what RemoveListener later retrieves, since a newly built
            // closure would not equal the one the event holds.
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

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The delegate that AddListener made for this function, if any, is the one removed.
            aa = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KToggleGroup, int>)DelegateFactory.TakeLuaListener(self, func);
            // A null lookup means this function has no delegate on record for this event, so
            // nothing is removed and no value is returned.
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

        // Three stack values: the event, the group and the integer.
        lua.CheckArgsCount(3);

        var holder = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>)lua.Translator.ToAny(1);
        var arg0 = (Game.UI.UIComponent.KToggleGroup)lua.Translator.ToAny(2);
        // Unlike the reference-typed values, which go through ToAny, the int is read with ToNumber
        // and narrowed by an explicit cast.
        var arg1 = (int)lua.Translator.ToNumber(3);

        Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggleGroup, int>.InvokeEvent(holder, arg0, arg1);

        return 0;
    }    
}
