/*
 * Binds Game.UI.ImageWrapper to Lua, registering UnityEngine.UI.Image as the base type. New only
 * raises an error, so instances must come from C#. GetSprite and GetMaterial are static delegates
 * shared by every instance. Reading one pushes the current delegate, and writing one accepts
 * either a C# delegate or a Lua function, which is wrapped so C# can call it. spriteKey and
 * materialKey are per-instance strings, and __eq compares two values as Unity objects.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using NLua;


public class Game_UI_ImageWrapperWrap
{
	public Game_UI_ImageWrapperWrap()
	{
	}
	static Type classType = typeof(Game.UI.ImageWrapper);
	
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods  =  new LuaMethod[]
        {
                        new LuaMethod("New",_CreateGame_UI_ImageWrapper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]
        {
            		new LuaField("GetSprite", get_GetSprite, set_GetSprite),
		new LuaField("GetMaterial", get_GetMaterial, set_GetMaterial),
		new LuaField("spriteKey", get_spriteKey, set_spriteKey),
		new LuaField("materialKey", get_materialKey, set_materialKey),
        };

        lua.RegistLib("Game.UI.ImageWrapper", typeof(Game.UI.ImageWrapper), methods, fields, typeof(UnityEngine.UI.Image));
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_ImageWrapper(LuaState L)
	{
        // Always errors; there is no way to build an ImageWrapper from Lua.
        LuaLib.LuaLError(L, "Game.UI.ImageWrapper class does not have a constructor function");
        return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
        Lua.Inst.Translator.Push(classType);

        return 1;
	}



    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GetSprite(LuaState L)
	{
        Lua lua = Lua.Inst;
        // The delegate is static, so no receiver is read from the stack.
        lua.Translator.Push(Game.UI.ImageWrapper.GetSprite);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GetMaterial(LuaState L)
	{
        Lua lua = Lua.Inst;
        lua.Translator.Push(Game.UI.ImageWrapper.GetMaterial);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_spriteKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.ImageWrapper obj = (Game.UI.ImageWrapper)lua.Translator.ToObject< Game.UI.ImageWrapper>(1);
        
        if (obj == null)
        {
			LuaTypes argTypes = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index spriteKey on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.spriteKey);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_materialKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.ImageWrapper obj = (Game.UI.ImageWrapper)lua.Translator.ToObject< Game.UI.ImageWrapper>(1);
        
        if (obj == null)
        {
			LuaTypes argTypes = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index materialKey on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.materialKey);
        return 1;
	}


    

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_GetSprite(LuaState L)
    {
        Lua lua = Lua.Inst;
        LuaTypes argType = LuaLib.LuaType(L, 2);
        
        // A non-function value goes through ToAny and a direct cast. Nil stores null, a pushed
        // Func<string,Sprite> is stored as is, and other types fail the cast.
        if (argType != LuaTypes.Function)
		{
			Game.UI.ImageWrapper.GetSprite =  (System.Func<System.String,UnityEngine.Sprite>)lua.Translator.ToAny(2);
		}	
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			
			// The closure captures func and lua, so each later GetSprite(key) runs the Lua
			// function with the key and uses only its first return value. For example,
			// function(key) return sprites[key] end makes GetSprite("icon") return sprites.icon
			// cast to Sprite.
			Game.UI.ImageWrapper.GetSprite = (System.String arg0) =>
			{
				object[] objs = lua.CallFunction(func, arg0);
				return (UnityEngine.Sprite)objs[0];
			};
		}			
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_GetMaterial(LuaState L)
    {
        Lua lua = Lua.Inst;
        LuaTypes argType = LuaLib.LuaType(L, 2);
        
        if (argType != LuaTypes.Function)
		{
			Game.UI.ImageWrapper.GetMaterial =  (System.Func<System.String,UnityEngine.Material>)lua.Translator.ToAny(2);
		}	
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			
			// Same wrapping as GetSprite, except the first Lua result is cast to Material.
			Game.UI.ImageWrapper.GetMaterial = (System.String arg0) =>
			{
				object[] objs = lua.CallFunction(func, arg0);
				return (UnityEngine.Material)objs[0];
			};
		}			
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_spriteKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        object arg1 = lua.Translator.ToObject(1);
        Game.UI.ImageWrapper obj = lua.Translator.ToObject<Game.UI.ImageWrapper>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index spriteKey on a nil(c#) value");
        }
		
        // Index 1 holds the wrapper and index 2 the value being assigned; ToString converts that
        // value to the stored key.
        obj.spriteKey = lua.Translator.ToString(2);
        return 0;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_materialKey(LuaState L)
	{
        Lua lua = Lua.Inst;
        object arg1 = lua.Translator.ToObject(1);
        Game.UI.ImageWrapper obj = lua.Translator.ToObject<Game.UI.ImageWrapper>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index materialKey on a nil(c#) value");
        }
		
        obj.materialKey = lua.Translator.ToString(2);
        return 0;
	}



    
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        // Each side is cast with as, so a value that is not a UnityEngine.Object becomes null.
        UnityEngine.Object _this = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj = lua.Translator.ToObject(2) as UnityEngine.Object;

        // This uses Unity's overloaded ==, so two nulls are equal and a destroyed object compares
        // equal to null.
        bool b = _this == obj;
        lua.Translator.Push(b);
        return 1;
    }


}
