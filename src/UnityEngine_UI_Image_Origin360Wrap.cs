/*
 * Exposes Unity UI's Image.Origin360 enum to Lua under a dotted library name. It has one pushing
 * callback per member and two helpers, which return the type object or convert a number.
 */
using NLua;
using NLua.Exceptions;
using NorneLix;
using AOT;
using KeraLua;


public class UnityEngine_UI_Image_Origin360Wrap
{

    public UnityEngine_UI_Image_Origin360Wrap() { }

    static LuaField[] enums = new LuaField[]
    {        
        new LuaField ( "Bottom" , get_Bottom , null ) ,        
        new LuaField ( "Right" , get_Right , null ) ,        
        new LuaField ( "Top" , get_Top , null ) ,        
        new LuaField ( "Left" , get_Left , null ) ,        
    };

    /// <summary>
    /// GetClassType returns the System.Type itself, and IntToEnum converts a number to this enum.
    /// </summary>
    static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod ( "GetClassType" , GetClassType ) ,
        new LuaMethod ( "IntToEnum" , IntToEnum ) ,
    };


    public static void Regist(Lua lua)
    {
        // Scripts reach these members through the dotted name given here, and like the other
        // wrappers this passes null for the last argument.
        lua.RegistLib("UnityEngine.UI.Image.Origin360" , typeof(UnityEngine.UI.Image.Origin360) , methods , enums , null );
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Bottom(LuaState L)
    {
        // Because the push goes through Lua.Inst, this relies on that shared instance being the
        // one that invoked the callback.
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Origin360.Bottom);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Right(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Origin360.Right);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Top(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Origin360.Top);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Left(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Origin360.Left);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        var lua = Lua.Inst;
        lua.Translator.Push(typeof(UnityEngine.UI.Image.Origin360));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var lua = Lua.Inst;
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        // The enum cast does not check membership, so 7 would yield an Origin360 value with no
        // named member.
        UnityEngine.UI.Image.Origin360 obj = (UnityEngine.UI.Image.Origin360)arg0;
        lua.Translator.Push(obj);
        return 1;
    }

}
