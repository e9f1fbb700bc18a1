/*
 * Binds the single-argument KComponentEvent<KScrollPage> to Lua as a library of native callbacks
 * that work on the Lua stack. Regist publishes them under one name. New builds an event, and
 * AddListener and RemoveListener manage its handlers. A Lua function given to AddListener is
 * wrapped in a one-parameter delegate and recorded in DelegateFactory against the event, which is
 * how RemoveListener finds it again. InvokeEvent fires the event through the type's static
 * InvokeEvent with the scroll page taken from stack index 2.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using NLua;



public class KComponentEvent_Game_UI_UIComponent_KScrollPageWrap
{
	public KComponentEvent_Game_UI_UIComponent_KScrollPageWrap(){}

    /// <summary>
    /// Cached closed generic type that GetClassType pushes to Lua.
    /// </summary>
    private static System.Type classType = typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>);
	
	public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateKComponentEvent_Game_UI_UIComponent_KScrollPage),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("InvokeEvent", InvokeEvent),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        // Registers the library with no fields, giving the matching single-argument UnityEvent
        // type as the final argument.
        lua.RegistLib("KComponentEvent_Game.UI.UIComponent.KScrollPage", typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>), methods, fields, typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KScrollPage>));
    }

    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int _CreateKComponentEvent_Game_UI_UIComponent_KScrollPage(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
	    // Any argument, including the library table passed by colon syntax, sends the call to the
	    // error branch instead of constructing an event.
	    if (count == 0)
		{
	    	var ret = new Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>();
		    
			lua.Translator.PushObject(ret);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>.New");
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

        // The event comes from index 1; the listener at index 2 decides which branch runs.
        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        // Non-function values must already be a C# UnityAction<KScrollPage>; they are added
        // directly and never entered in DelegateFactory.
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The wrapper passes the one page argument to the Lua function, and any results of
            // that call are ignored.
            aa = (param0) => 
            {
                var rets = lua.CallFunction(func, param0);                    
            };
            // Recording this instance matters because removal by delegate needs the very object
            // that was added, not a new closure over the same function.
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

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The delegate that AddListener made for this function, if any, is the one removed.
            aa = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KScrollPage>)DelegateFactory.TakeLuaListener(self, func);
            // With no recorded delegate there is nothing to remove, so the call ends quietly with
            // zero results.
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

        // Two arguments are expected here: the event and the page.
        lua.CheckArgsCount(2);

        // The casts from ToAny throw InvalidCastException when a stack value is not of the
        // expected reference type.
        var holder = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>)lua.Translator.ToAny(1);
        var arg0 = (Game.UI.UIComponent.KScrollPage)lua.Translator.ToAny(2);

        Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KScrollPage>.InvokeEvent(holder, arg0);

        return 0;
    }    
}
