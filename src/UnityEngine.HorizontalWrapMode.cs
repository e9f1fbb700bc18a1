/*
 * Makes the HorizontalWrapMode enum available to Lua. Its members are read-only fields, and each
 * getter pushes the matching enum value. GetClassType returns the enum's type, and IntToEnum turns
 * a number into a member. The field and method tables are static arrays that are built once, and
 * Regist passes them to RegistLib with no base type.
 */
using AOT;
using KeraLua;
using UnityEngine;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class HorizontalWrapModeWrap
{
    public HorizontalWrapModeWrap() { }
    private static LuaField[] enums = new LuaField[]
    {
        new LuaField("Wrap", get_Wrap, null),
        new LuaField("Overflow", get_Overflow, null),
    };
    private static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("IntToEnum", IntToEnum),
    };
    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.HorizontalWrapMode", typeof(HorizontalWrapMode), methods, enums, null);
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Wrap(LuaState L)
    {
        Lua lua = Lua.Inst;
        // The value is boxed as System.Enum so that Push receives an enum rather than a plain int.
        lua.Translator.Push((System.Enum)HorizontalWrapMode.Wrap);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Overflow(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push((System.Enum)HorizontalWrapMode.Overflow);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(typeof(HorizontalWrapMode));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Slot 1 is read without an argument-count check, and a fraction is truncated. The cast
        // does not check that the value is a defined member, so IntToEnum(7) gives an enum value
        // of 7 with no name.
        int arg0 = (int)LuaLib.LuaToNumber(L,1);
        HorizontalWrapMode o = (HorizontalWrapMode)arg0;
        lua.Translator.Push((System.Enum)o);
        return 1;
    }

}
