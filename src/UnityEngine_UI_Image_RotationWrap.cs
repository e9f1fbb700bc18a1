/*
 * Exposes Unity UI's Image.Rotation enum to Lua. Regist hands the six member getters and two
 * helpers to RegistLib under a dotted name. When a script reads a member, its callback pushes the
 * constant through the shared Lua.Inst translator and reports one result. IntToEnum goes the other
 * way, from a Lua number to a Rotation.
 */
using NLua;
using NLua.Exceptions;
using NorneLix;
using AOT;
using KeraLua;


public class UnityEngine_UI_Image_RotationWrap
{

    public UnityEngine_UI_Image_RotationWrap() { }

    /// <summary>
    /// Each name is the key scripts use and maps to the callback below that pushes the constant of
    /// the same name.
    /// </summary>
    static LuaField[] enums = new LuaField[]
    {        
        new LuaField ( "None" , get_None , null ) ,        
        new LuaField ( "Rotation90" , get_Rotation90 , null ) ,        
        new LuaField ( "Rotation180" , get_Rotation180 , null ) ,        
        new LuaField ( "Rotation270" , get_Rotation270 , null ) ,        
        new LuaField ( "FlipHorizontal" , get_FlipHorizontal , null ) ,        
        new LuaField ( "FlipVertical" , get_FlipVertical , null ) ,        
    };

    static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod ( "GetClassType" , GetClassType ) ,
        new LuaMethod ( "IntToEnum" , IntToEnum ) ,
    };


    /// <summary>
    /// The lua argument is used only for registration, and the callbacks later push through
    /// Lua.Inst instead.
    /// </summary>
    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.UI.Image.Rotation" , typeof(UnityEngine.UI.Image.Rotation) , methods , enums , null );
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_None(LuaState L)
    {
        // The LuaState parameter L goes unused here, but the callback signature requires it.
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.None);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Rotation90(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.Rotation90);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Rotation180(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.Rotation180);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Rotation270(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.Rotation270);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_FlipHorizontal(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.FlipHorizontal);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_FlipVertical(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.Rotation.FlipVertical);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // Pushes the System.Type object for Rotation, not any member value.
        var lua = Lua.Inst;
        lua.Translator.Push(typeof(UnityEngine.UI.Image.Rotation));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var lua = Lua.Inst;
        // The number is read as a double and cut toward zero, so 2.5 gives 2 and -1.5 gives -1.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        // Casting to the enum checks no range, so any int, named or not, becomes a Rotation value.
        UnityEngine.UI.Image.Rotation obj = (UnityEngine.UI.Image.Rotation)arg0;
        lua.Translator.Push(obj);
        return 1;
    }

}
