/*
 * Exposes Unity UI's Image.OriginHorizontal enum to Lua. Regist registers the two member getters
 * and two helpers, and each getter pushes its constant and returns one result.
 */
using NLua;
using NLua.Exceptions;
using NorneLix;
using AOT;
using KeraLua;


public class UnityEngine_UI_Image_OriginHorizontalWrap
{

    public UnityEngine_UI_Image_OriginHorizontalWrap() { }

    /// <summary>
    /// The names here are the keys scripts read, and each maps to the callback that pushes the
    /// matching constant.
    /// </summary>
    static LuaField[] enums = new LuaField[]
    {        
        new LuaField ( "Left" , get_Left , null ) ,        
        new LuaField ( "Right" , get_Right , null ) ,        
    };

    static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod ( "GetClassType" , GetClassType ) ,
        new LuaMethod ( "IntToEnum" , IntToEnum ) ,
    };


    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.UI.Image.OriginHorizontal" , typeof(UnityEngine.UI.Image.OriginHorizontal) , methods , enums , null );
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Left(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.OriginHorizontal.Left);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Right(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.OriginHorizontal.Right);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        var lua = Lua.Inst;
        // Pushes the System.Type object itself rather than any enum value.
        lua.Translator.Push(typeof(UnityEngine.UI.Image.OriginHorizontal));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var lua = Lua.Inst;
        // A fractional argument loses its fraction here, so 1.7 becomes 1 before the cast.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        UnityEngine.UI.Image.OriginHorizontal obj = (UnityEngine.UI.Image.OriginHorizontal)arg0;
        lua.Translator.Push(obj);
        return 1;
    }

}
