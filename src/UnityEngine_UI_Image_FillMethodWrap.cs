/*
 * Exposes Unity UI's Image.FillMethod enum to Lua. Regist registers a library that holds one
 * getter per member plus two helpers. When Lua calls a callback, it pushes its value through the
 * shared Lua.Inst translator rather than through the state it receives. IntToEnum maps a Lua
 * number back to a FillMethod.
 */
using NLua;
using NLua.Exceptions;
using NorneLix;
using AOT;
using KeraLua;


public class UnityEngine_UI_Image_FillMethodWrap
{

    public UnityEngine_UI_Image_FillMethodWrap() { }

    /// <summary>
    /// Each entry pairs the name scripts see with the callback that pushes that member, and every
    /// entry passes null as the third argument.
    /// </summary>
    static LuaField[] enums = new LuaField[]
    {        
        new LuaField ( "Horizontal" , get_Horizontal , null ) ,        
        new LuaField ( "Vertical" , get_Vertical , null ) ,        
        new LuaField ( "Radial90" , get_Radial90 , null ) ,        
        new LuaField ( "Radial180" , get_Radial180 , null ) ,        
        new LuaField ( "Radial360" , get_Radial360 , null ) ,        
    };

    static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod ( "GetClassType" , GetClassType ) ,
        new LuaMethod ( "IntToEnum" , IntToEnum ) ,
    };


    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.UI.Image.FillMethod" , typeof(UnityEngine.UI.Image.FillMethod) , methods , enums , null );
    }

    /// <summary>
    /// The attribute lets ahead-of-time compiled builds pass this static method to native Lua as a
    /// callback, and each callback in these wrappers carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Horizontal(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.FillMethod.Horizontal);
        // Under Lua's C-function convention the return value counts the results left on the stack,
        // here the one pushed enum.
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Vertical(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.FillMethod.Vertical);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Radial90(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.FillMethod.Radial90);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Radial180(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.FillMethod.Radial180);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Radial360(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(UnityEngine.UI.Image.FillMethod.Radial360);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        var lua = Lua.Inst;
        lua.Translator.Push(typeof(UnityEngine.UI.Image.FillMethod));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var lua = Lua.Inst;
        // Argument 1 is read as a number and truncated toward zero, so 2.9 becomes 2 and -0.5
        // becomes 0.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        UnityEngine.UI.Image.FillMethod obj = (UnityEngine.UI.Image.FillMethod)arg0;
        lua.Translator.Push(obj);
        return 1;
    }

}
