/*
 * Exposes Unity UI's Image.Type enum to Lua under a dotted library name, with one pushing getter
 * per member plus GetClassType and IntToEnum helpers. Each callback pushes through the shared
 * Lua.Inst and returns one result.
 */
using System;
using NLua;
using NLua.Exceptions;
using NorneLix;
using AOT;
using KeraLua;


public class UnityEngine_UI_Image_TypeWrap
{

    public UnityEngine_UI_Image_TypeWrap() { }

    /// <summary>
    /// This list supplies the member names and getters, the methods list below supplies the
    /// helpers, and Regist passes both to RegistLib.
    /// </summary>
    static LuaField[] enums = new LuaField[]
    {        
        new LuaField ( "Simple" , get_Simple , null ) ,        
        new LuaField ( "Sliced" , get_Sliced , null ) ,        
        new LuaField ( "Tiled" , get_Tiled , null ) ,        
        new LuaField ( "Filled" , get_Filled , null ) ,        
    };

    static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod ( "GetClassType" , GetClassType ) ,
        new LuaMethod ( "IntToEnum" , IntToEnum ) ,
    };


    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.UI.Image.Type" , typeof(UnityEngine.UI.Image.Type) , methods , enums , null );
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Simple(LuaState L)
    {
        // The callback ignores L and pushes through Lua.Inst, so the constant goes to that shared
        // instance.
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Type.Simple);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Sliced(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Type.Sliced);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Tiled(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Type.Tiled);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Filled(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Type.Filled);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        var lua = Lua.Inst;
        lua.Translator.Push(typeof(UnityEngine.UI.Image.Type));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var lua = Lua.Inst;
        // Input that is not a whole number is truncated toward zero before the cast, so 3.99
        // becomes 3.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        // The cast accepts any int, so out-of-range numbers still produce a Type value without a
        // named member.
        UnityEngine.UI.Image.Type obj = (UnityEngine.UI.Image.Type)arg0;
        lua.Translator.Push(obj);
        return 1;
    }

}
