/*
 * Binds Game.UI.TextWrapper to Lua, registering UnityEngine.UI.Text as the base type. New only
 * raises an error, so instances come from C#. GetFont maps a string to a Font and GetLanguage maps
 * an int to a string. Both are static delegates shared by every instance; reading pushes the
 * current delegate, and writing takes a C# delegate or a Lua function that is wrapped for C# to
 * call. langId and fontKey are per-instance values. The two serialization callbacks are forwarded
 * unchanged, and __eq compares values as Unity objects.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using NLua;


public class Game_UI_TextWrapperWrap
{
	public Game_UI_TextWrapperWrap()
	{
	}
	static Type classType = typeof(Game.UI.TextWrapper);
	
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods  =  new LuaMethod[]
        {
                        new LuaMethod("New",_CreateGame_UI_TextWrapper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnAfterDeserialize", OnAfterDeserialize),
			new LuaMethod("OnBeforeSerialize", OnBeforeSerialize),
			new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            		new LuaField("GetFont", get_GetFont, set_GetFont),
		new LuaField("GetLanguage", get_GetLanguage, set_GetLanguage),
		new LuaField("langId", get_langId, set_langId),
		new LuaField("fontKey", get_fontKey, set_fontKey),
        };

        lua.RegistLib("Game.UI.TextWrapper", typeof(Game.UI.TextWrapper), methods, fields, typeof(UnityEngine.UI.Text));
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_TextWrapper(LuaState L)
	{
        // Always errors; TextWrapper objects must be created on the C# side and pushed to Lua.
        LuaLib.LuaLError(L, "Game.UI.TextWrapper class does not have a constructor function");
        return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
        Lua.Inst.Translator.Push(classType);

        return 1;
	}



    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GetFont(LuaState L)
	{
        Lua lua = Lua.Inst;
        // Static, so no receiver is read; the current delegate, if any, is pushed as is.
        lua.Translator.Push(Game.UI.TextWrapper.GetFont);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GetLanguage(LuaState L)
	{
        Lua lua = Lua.Inst;
        lua.Translator.Push(Game.UI.TextWrapper.GetLanguage);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_langId(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.TextWrapper obj = (Game.UI.TextWrapper)lua.Translator.ToObject< Game.UI.TextWrapper>(1);
        
        if (obj == null)
        {
			LuaTypes argTypes = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index langId on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.langId);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_fontKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.TextWrapper obj = (Game.UI.TextWrapper)lua.Translator.ToObject< Game.UI.TextWrapper>(1);
        
        if (obj == null)
        {
			LuaTypes argTypes = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index fontKey on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.fontKey);
        return 1;
	}


    

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_GetFont(LuaState L)
    {
        Lua lua = Lua.Inst;
        LuaTypes argType = LuaLib.LuaType(L, 2);
        
        // Non-function values are cast straight to Func<string,Font>: nil clears the delegate, and
        // a pushed C# delegate is kept.
        if (argType != LuaTypes.Function)
		{
			Game.UI.TextWrapper.GetFont =  (System.Func<System.String,UnityEngine.Font>)lua.Translator.ToAny(2);
		}	
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			
			// Each call later runs the captured Lua function with the key and casts its first
			// return value to Font.
			Game.UI.TextWrapper.GetFont = (System.String arg0) =>
			{
				object[] objs = lua.CallFunction(func, arg0);
				return (UnityEngine.Font)objs[0];
			};
		}			
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_GetLanguage(LuaState L)
    {
        Lua lua = Lua.Inst;
        LuaTypes argType = LuaLib.LuaType(L, 2);
        
        if (argType != LuaTypes.Function)
		{
			Game.UI.TextWrapper.GetLanguage =  (System.Func<System.Int32,System.String>)lua.Translator.ToAny(2);
		}	
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			
			// The int is passed to Lua as the argument. For example, GetLanguage(3) calls the Lua
			// function with 3 and returns its first result cast to string.
			Game.UI.TextWrapper.GetLanguage = (System.Int32 arg0) =>
			{
				object[] objs = lua.CallFunction(func, arg0);
				return (System.String)objs[0];
			};
		}			
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_langId(LuaState L)
	{
        Lua lua = Lua.Inst;
        object arg1 = lua.Translator.ToObject(1);
        Game.UI.TextWrapper obj = lua.Translator.ToObject<Game.UI.TextWrapper>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index langId on a nil(c#) value");
        }
		
        // The cast to Int32 truncates a fractional Lua number, so 3.7 becomes 3.
        obj.langId = (System.Int32)lua.Translator.ToNumber(2);
        return 0;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_fontKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        object arg1 = lua.Translator.ToObject(1);
        Game.UI.TextWrapper obj = lua.Translator.ToObject<Game.UI.TextWrapper>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index fontKey on a nil(c#) value");
        }
		
        // The second stack value is converted with ToString before it is stored as the font key.
        obj.fontKey = lua.Translator.ToString(2);
        return 0;
	}



    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int OnAfterDeserialize(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Only the receiver is expected; the call passes no arguments and pushes no result.
        lua.CheckArgsCount(1);
        Game.UI.TextWrapper obj = lua.Translator.ToObject<Game.UI.TextWrapper>(1);
        
        obj.OnAfterDeserialize();
        
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int OnBeforeSerialize(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        Game.UI.TextWrapper obj = lua.Translator.ToObject<Game.UI.TextWrapper>(1);
        
        obj.OnBeforeSerialize();
        
        return 0;
    }

    
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        // Values that are not UnityEngine.Object become null, so two such values compare equal.
        UnityEngine.Object _this = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj = lua.Translator.ToObject(2) as UnityEngine.Object;

        // Unity's overloaded == treats a destroyed object as equal to null.
        bool b = _this == obj;
        lua.Translator.Push(b);
        return 1;
    }


}
