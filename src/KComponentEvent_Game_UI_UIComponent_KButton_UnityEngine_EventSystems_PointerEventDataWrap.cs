/*
 * Exposes KComponentEvent<KButton, PointerEventData> to Lua as a library of native callbacks. Each
 * callback reads its arguments from the Lua stack and returns how many results it pushed. Regist
 * must run before any script uses the library name. Scripts create an event with New and attach or
 * detach handlers with AddListener and RemoveListener. When the handler is a Lua function,
 * AddListener wraps it in a C# delegate and files the pair with DelegateFactory, so RemoveListener
 * can later retrieve that same delegate. InvokeEvent fires the event through the type's static
 * InvokeEvent, using a button and pointer data taken from the stack.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using NLua;



public class KComponentEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventDataWrap
{
	public KComponentEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventDataWrap(){}

    /// <summary>
    /// Closed generic type, built once and handed back unchanged by every GetClassType call.
    /// </summary>
    private static System.Type classType = typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>);
	
	public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateKComponentEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("AddListener", AddListener),
            new LuaMethod("RemoveListener", RemoveListener),
            new LuaMethod("InvokeEvent", InvokeEvent),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        // Binds the Lua name to the C# type with the five functions and an empty field list; the
        // UnityEvent with the same type arguments is passed as the last argument.
        lua.RegistLib("KComponentEvent_Game.UI.UIComponent.KButton_UnityEngine.EventSystems.PointerEventData", typeof(Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>), methods, fields, typeof(UnityEngine.Events.UnityEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>));
    }

    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a callback under AOT
    /// compilation; being static, it reaches the interpreter through Lua.Inst rather than through
    /// captured state.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int _CreateKComponentEvent_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
	    // Only a call with no arguments builds an event; calling New with colon syntax puts the
	    // library table at index 1, so count is 1 and the error branch runs.
	    if (count == 0)
		{
	    	var ret = new Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>();
		    
			lua.Translator.PushObject(ret);
			// Returning 1 tells Lua that one value, the new event, sits on the stack as the
			// result.
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton,UnityEngine.EventSystems.PointerEventData>.New");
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

        // Stack index 1 holds the event and index 2 the listener.
        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        // A value that is not a Lua function is treated as an existing C# UnityAction and added as
        // is, with nothing recorded for later lookup.
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            // The closure forwards both event arguments to the Lua function and discards whatever
            // the function returns.
            aa = (param0, param1) => 
            {
                var rets = lua.CallFunction(func, param0, param1);                    
            };
            // A second lambda built later would not compare equal to this one, so RemoveListener
            // can only match it if this exact instance is recorded here.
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

        var self = lua.Translator.ToObject<Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(1);

        UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData> aa = null;
        LuaTypes luatype = LuaLib.LuaType(L, 2);
        if (luatype != LuaTypes.Function)
        {
            aa = lua.Translator.ToObject<UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>>(2);
        }
        else
        {
            var func = lua.Translator.ToFunction(2);
            aa = (UnityEngine.Events.UnityAction<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>)DelegateFactory.TakeLuaListener(self, func);
            // Null means no delegate was on record for this event and function, so the event is
            // left untouched and nothing is returned to Lua.
            if (aa == null)
                return 0;
        }
        
        // The delegate that AddListener made for this function, if any, is the one removed.
        self.RemoveListener(aa);

        return 0;
    }    
    
    [MonoPInvokeCallback(typeof (LuaNativeFunction))]
    static int InvokeEvent(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.CheckArgsCount(3);

        // Each value goes through ToAny and an explicit cast, so an argument of another reference
        // type throws InvalidCastException here, before the event fires.
        var holder = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>)lua.Translator.ToAny(1);
        var arg0 = (Game.UI.UIComponent.KButton)lua.Translator.ToAny(2);
        var arg1 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(3);

        Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KButton, UnityEngine.EventSystems.PointerEventData>.InvokeEvent(holder, arg0, arg1);

        return 0;
    }    
}
