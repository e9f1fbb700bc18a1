/*
 * Exposes PlatformUtil to Lua as the library PlatformUtil: Regist builds a method table and a
 * field table and hands both to RegistLib with object as the base type. Each native callback reads
 * its arguments from the Lua stack, calls into PlatformUtil, and returns how many values it pushed
 * back.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class PlatformUtilWrap {
    public PlatformUtilWrap() {
    }
    /// <summary>
    /// Type object handed back by GetClassType, cached once for the class.
    /// </summary>
    private static Type classType = typeof(PlatformUtil);
    public static void Regist(Lua lua)  {
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreatePlatformUtil),
            new LuaMethod("GetClassType", GetClassType),
        };
        LuaField[] fields = new LuaField[]{
            new LuaField("platform", get_platform, null),
        };
        lua.RegistLib("PlatformUtil", typeof(PlatformUtil), regs, fields, typeof(object));
    }

    /// <summary>
    /// Only a call with no arguments creates an instance; any other argument count raises a Lua
    /// error naming PlatformUtil.New.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreatePlatformUtil(LuaState L) {
        Lua lua = Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);
        if(count == 0) {
            PlatformUtil obj = new PlatformUtil();
            lua.Translator.PushObject(obj);
            return 1;
        } else {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: PlatformUtil.New");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L) {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    /// <summary>
    /// Getter for the static platform value; the field is registered with a null setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int get_platform(LuaState L) {
        Lua lua = Lua.Inst;
        lua.Translator.Push(PlatformUtil.platform);
        return 1;
    }
}
