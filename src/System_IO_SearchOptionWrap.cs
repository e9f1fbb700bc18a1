/*
 * Maps the System.IO.SearchOption enum into Lua as a library. Its two read-only fields return the
 * enum members, and its methods return the enum's Type or turn a number into a member. The field
 * and method tables are static, so Regist only hands them to RegistLib, with no base type.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;
using Object = UnityEngine.Object;
using NLua;
using Debug = UnityEngine.Debug;

public class System_IO_SearchOptionWrap
{
    private static LuaField[] enums = new LuaField[]
    {
        new LuaField("TopDirectoryOnly", get_TopDirectoryOnly, null),
		new LuaField("AllDirectories", get_AllDirectories, null),
    };
    private static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("IntToEnum", IntToEnum),

    };
	public static void Regist(Lua lua)
	{
        lua.RegistLib("System.IO.SearchOption", typeof(System.IO.SearchOption), methods, enums, null);
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_TopDirectoryOnly(LuaState L)
    {
        var translator = Lua.Inst;
        // The cast to Enum pushes the member as a boxed enum value rather than as a plain int.
        translator.Translator.Push((Enum)System.IO.SearchOption.TopDirectoryOnly);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_AllDirectories(LuaState L)
    {
        var translator = Lua.Inst;
        translator.Translator.Push((Enum)System.IO.SearchOption.AllDirectories);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        var translator = Lua.Inst;
        translator.Translator.Push(typeof(System.IO.SearchOption));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        var translator = Lua.Inst;
        // The Lua number is truncated to an int, so 1.9 becomes 1, which is AllDirectories.
        // Numbers outside the enum's range still pass through the cast as unnamed values.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        System.IO.SearchOption o = (System.IO.SearchOption)arg0;
        translator.Translator.Push((Enum)o);
        return 1;
    }

}
