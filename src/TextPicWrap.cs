/*
 * Binds the TextPic UI component to Lua and registers it with UnityEngine.UI.Text as its base
 * type. Lua cannot construct one, because New only raises an error. The fields give read and write
 * access to two float sizes and two event objects. The methods forward SetVerticesDirty and
 * OnPointerClick to the object at stack index 1 and compare Unity objects for __eq. The getters
 * and the two size setters raise a Lua error when ToObject returns null for index 1.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;
using NLua;

public class TextPicWrap
{

    private static Type classType = typeof(TextPic);
    public static void Regist(Lua lua)
    {
                LuaMethod[] methods = new LuaMethod[]
                {
                    new LuaMethod("New",_CreateTextPic),
                    new LuaMethod("GetClassType", GetClassType),
				    new LuaMethod("SetVerticesDirty", SetVerticesDirty),
				    new LuaMethod("OnPointerClick", OnPointerClick),
                    new LuaMethod("__eq", Lua_Eq),
                };

                LuaField[] fields = new LuaField[]
                {
                    new LuaField("realWidht", get_realWidht, set_realWidht),
                    new LuaField("realHeight", get_realHeight, set_realHeight),
                    new LuaField("onHrefClick", get_onHrefClick, set_onHrefClick),
                    new LuaField("onResetFinish", get_onResetFinish, set_onResetFinish),
                };

        lua.RegistLib("TextPic", typeof(TextPic), methods, fields, typeof(UnityEngine.UI.Text));
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateTextPic(LuaState L)
    {
        // New raises this error whatever arguments it is given.
        LuaLib.LuaLError(L, "TextPic class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
			
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_realWidht(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index realWidht on a nil(c#) value");    	
		}
		// The float is widened to double before it is pushed, so Lua sees a value such as 12.5
		// unchanged.
		lua.Translator.Push((double)o.realWidht);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_realHeight(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index realHeight on a nil(c#) value");    	
		}
		lua.Translator.Push((double)o.realHeight);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_onHrefClick(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index onHrefClick on a nil(c#) value");    	
		}
        lua.Translator.PushObject(o.onHrefClick);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_onResetFinish(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index onResetFinish on a nil(c#) value");    	
		}
        lua.Translator.PushObject(o.onResetFinish);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_realWidht(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index realWidht on a nil(c#) value");    	
		}
		// Lua numbers are doubles, and the float cast rounds them, so 0.1 is stored as the nearest
		// float, about 0.100000001.
		o.realWidht = (float)lua.Translator.ToNumber(2);
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_realHeight(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		TextPic o = lua.Translator.ToObject<TextPic>(1);
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index realHeight on a nil(c#) value");    	
		}
		o.realHeight = (float)lua.Translator.ToNumber(2);
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_onHrefClick(LuaState L)
    {
        Lua lua = Lua.Inst;
        TextPic o = lua.Translator.ToObject<TextPic>(1);
        // The value at index 2 is cast directly, so anything that is not an HrefClickEvent throws
        // InvalidCastException, while a null result passes the cast and is stored.
        o.onHrefClick = (HrefClickEvent)lua.Translator.ToAny(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_onResetFinish(LuaState L)
    {
        Lua lua = Lua.Inst;
        TextPic o = lua.Translator.ToObject<TextPic>(1);
        o.onResetFinish = (UnityEngine.Events.UnityEvent)lua.Translator.ToAny(2);
        return 0;
    }
			
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetVerticesDirty(LuaState L)
    {
        Lua lua = Lua.Inst;
		// Only the TextPic itself is expected, and the method returns 0 because it pushes nothing
		// back.
		lua.CheckArgsCount(1);
		TextPic o = lua.Translator.ToObject<TextPic>(1);
		o.SetVerticesDirty();
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int OnPointerClick(LuaState L)
    {
        Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		TextPic o = lua.Translator.ToObject<TextPic>(1);
		// Argument 2 is cast directly to PointerEventData before the call is forwarded, and no
		// result is returned to Lua.
		UnityEngine.EventSystems.PointerEventData _eventData = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		o.OnPointerClick(_eventData);
        return 0;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.CheckArgsCount(2);
        // Values that are not a UnityEngine.Object become null, and Unity's overloaded == treats a
        // destroyed object as equal to null.
        UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        lua.Translator.Push(o);
        return 1;
    }
}
