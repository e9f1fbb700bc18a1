/*
 * Exposes the PrintLog component to Lua as PrintLog, with MonoBehaviour as its base type. It
 * offers one static field, one instance method, one static method and an __eq metamethod, while
 * New only raises an error.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class PrintLogWrap {
    public PrintLogWrap() {
    }
    private static Type classType = typeof(PrintLog);
    public static void Regist(Lua lua)  {
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreatePrintLog),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("showText", showText),
            new LuaMethod("appendText", appendText),
        new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]{
            new LuaField("_error", get__error, set__error),
        };
        lua.RegistLib("PrintLog", typeof(PrintLog), regs, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// Unity components are added to GameObjects rather than built with new, so this reports an
    /// error instead of creating a PrintLog.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreatePrintLog(LuaState L) {
        NLua.LuaLib.LuaLError(L, "PrintLog class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L) {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int get__error(LuaState L) {
        Lua lua = Lua.Inst;
        lua.Translator.Push(PrintLog._error);
        return 1;
    }

    /// <summary>
    /// Reads the new value from stack index 2, leaving index 1 untouched, and stores it in the
    /// static PrintLog._error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int set__error(LuaState L) {
        Lua lua = Lua.Inst;
        PrintLog._error = lua.Translator.ToString(2);
        return 0;
    }
    /// <summary>
    /// Instance method: index 1 holds the PrintLog receiver and index 2 the text, so the expected
    /// count of 2 includes the receiver.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int showText(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        PrintLog obj = lua.Translator.ToObject<PrintLog>(1);
        string arg0 = lua.Translator.GetString(2);
        obj.showText(arg0);
        return 0;
    }
    /// <summary>
    /// Static method, so the text sits at index 1 and no receiver is expected.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int appendText(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        string arg0 = lua.Translator.GetString(1);
        PrintLog.appendText(arg0);
        return 0;
    }
    /// <summary>
    /// Compares with UnityEngine.Object's == operator, which treats a destroyed object as equal to
    /// null. A value that is not a UnityEngine.Object becomes null through the as cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int Lua_Eq(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        lua.Translator.Push(o);
        return 1;
    }
}
