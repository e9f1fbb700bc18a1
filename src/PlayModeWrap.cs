/*
 * Publishes the PlayMode enum to Lua as UnityEngine.PlayMode, with each member as a getter field
 * plus two helper methods. The static tables are built once and passed to RegistLib with no base
 * type.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class PlayModeWrap {
    public PlayModeWrap() {
    }
    private static LuaField[] enums = new LuaField[]{
        new LuaField("StopSameLayer", get_StopSameLayer, null),
        new LuaField("StopAll", get_StopAll, null),
    };
    private static LuaMethod[] methods = new LuaMethod[]{
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("IntToEnum", IntToEnum),
    };
    public static void Regist(Lua lua)  {
        lua.RegistLib("UnityEngine.PlayMode", typeof(PlayMode), methods, enums, null);
    }

    /// <summary>
    /// The cast to Enum boxes the value, so Push receives the enum itself rather than a plain
    /// integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int get_StopSameLayer(LuaState L) {
        Lua lua = Lua.Inst;
        lua.Translator.Push((Enum)PlayMode.StopSameLayer);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int get_StopAll(LuaState L) {
        Lua lua = Lua.Inst;
        lua.Translator.Push((Enum)PlayMode.StopAll);
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L) {
        Lua lua = Lua.Inst;
        lua.Translator.Push(typeof(PlayMode));
        return 1;
    }
    /// <summary>
    /// Converts the number at stack index 1 to a PlayMode. The (int) cast truncates, so 1.8 becomes
    /// 1, and C# does not check the result, so an int that matches no member still comes back as a
    /// PlayMode.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int IntToEnum(LuaState L) {
        Lua lua = Lua.Inst;
        int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
        PlayMode o = (PlayMode)arg0;
        lua.Translator.Push((Enum)o);
        return 1;
    }
}
