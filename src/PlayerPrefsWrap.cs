/*
 * Binds Unity's static PlayerPrefs key-value store to Lua as UnityEngine.PlayerPrefs, with every
 * callback in one method table and an empty field table. Each callback reads the key from stack
 * index 1 and a value or default from index 2. It then calls the matching PlayerPrefs member and
 * pushes at most one result. Setters and deletes push nothing and return 0, while getters choose
 * an overload by argument count.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class PlayerPrefsWrap {
    public PlayerPrefsWrap() {
    }
    /// <summary>
    /// Type object cached for GetClassType.
    /// </summary>
    private static Type classType = typeof(PlayerPrefs);
    public static void Regist(Lua lua)  {
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreatePlayerPrefs),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("SetInt", SetInt),
            new LuaMethod("GetInt", GetInt),
            new LuaMethod("SetFloat", SetFloat),
            new LuaMethod("GetFloat", GetFloat),
            new LuaMethod("SetString", SetString),
            new LuaMethod("GetString", GetString),
            new LuaMethod("HasKey", HasKey),
            new LuaMethod("DeleteKey", DeleteKey),
            new LuaMethod("DeleteAll", DeleteAll),
            new LuaMethod("Save", Save),
        };
        LuaField[] fields = new LuaField[]{
        };
        lua.RegistLib("UnityEngine.PlayerPrefs", typeof(PlayerPrefs), regs, fields, typeof(object));
    }

    /// <summary>
    /// Only a call with no arguments creates an instance; any other count raises a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreatePlayerPrefs(LuaState L) {
        Lua lua = Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);
        if(count == 0) {
            PlayerPrefs obj = new PlayerPrefs();
            lua.Translator.PushObject(obj);
            return 1;
        } else {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: PlayerPrefs.New");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L) {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    /// <summary>
    /// The value goes through an (int) cast, so a Lua number 3.7 is stored as 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int SetInt(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        string arg0 = lua.Translator.GetString(1);
        int arg1 = (int)lua.Translator.ToNumber(2);
        PlayerPrefs.SetInt(arg0, arg1);
        return 0;
    }
    /// <summary>
    /// The argument count picks the overload. With one argument it returns the stored int. With
    /// two, index 2 is the default PlayerPrefs returns when the key is missing. Any other count
    /// raises a Lua error, and the trailing return 0 pushes nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetInt(LuaState L) {
        int count = NLua.LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;
        if(count == 1) {
            string arg0 = lua.Translator.GetString(1);
            int o = PlayerPrefs.GetInt(arg0);
            lua.Translator.Push(o);
            return 1;
        } else         if(count == 2) {
            string arg0 = lua.Translator.GetString(1);
            int arg1 = (int)lua.Translator.ToNumber(2);
            int o = PlayerPrefs.GetInt(arg0, arg1);
            lua.Translator.Push(o);
            return 1;
        } else {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: PlayerPrefs.GetInt");
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int SetFloat(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        string arg0 = lua.Translator.GetString(1);
        // Narrowing to float keeps only float precision, so 0.1 is stored as the nearest float
        // value.
        float arg1 = (float)lua.Translator.ToNumber(2);
        PlayerPrefs.SetFloat(arg0, arg1);
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetFloat(LuaState L) {
        int count = NLua.LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;
        if(count == 1) {
            string arg0 = lua.Translator.GetString(1);
            float o = PlayerPrefs.GetFloat(arg0);
            // The float result is widened to double before pushing, so a stored 0.1f reaches Lua
            // as 0.100000001490116 rather than 0.1.
            lua.Translator.Push((double)o);
            return 1;
        } else         if(count == 2) {
            string arg0 = lua.Translator.GetString(1);
            float arg1 = (float)lua.Translator.ToNumber(2);
            float o = PlayerPrefs.GetFloat(arg0, arg1);
            lua.Translator.Push((double)o);
            return 1;
        } else {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: PlayerPrefs.GetFloat");
        }
        return 0;
    }
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int SetString(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        string arg0 = lua.Translator.GetString(1);
        string arg1 = lua.Translator.GetString(2);
        PlayerPrefs.SetString(arg0, arg1);
        return 0;
    }
    /// <summary>
    /// Uses the same count rule as GetInt: with two arguments, the string at index 2 is the default
    /// returned for a missing key.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetString(LuaState L) {
        int count = NLua.LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;
        if(count == 1) {
            string arg0 = lua.Translator.GetString(1);
            string o = PlayerPrefs.GetString(arg0);
            lua.Translator.Push(o);
            return 1;
        } else         if(count == 2) {
            string arg0 = lua.Translator.GetString(1);
            string arg1 = lua.Translator.GetString(2);
            string o = PlayerPrefs.GetString(arg0, arg1);
            lua.Translator.Push(o);
            return 1;
        } else {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: PlayerPrefs.GetString");
        }
        return 0;
    }
    /// <summary>
    /// Pushes one boolean telling whether the key exists in PlayerPrefs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int HasKey(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        string arg0 = lua.Translator.GetString(1);
        bool o = PlayerPrefs.HasKey(arg0);
        lua.Translator.Push(o);
        return 1;
    }
    /// <summary>
    /// Expects only the key at stack index 1 and returns no values.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int DeleteKey(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        string arg0 = lua.Translator.GetString(1);
        PlayerPrefs.DeleteKey(arg0);
        return 0;
    }
    /// <summary>
    /// Takes no arguments and removes every key through PlayerPrefs.DeleteAll.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int DeleteAll(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(0);
        PlayerPrefs.DeleteAll();
        return 0;
    }
    /// <summary>
    /// Takes no arguments and pushes nothing; PlayerPrefs.Save writes pending changes to storage.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int Save(LuaState L) {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(0);
        PlayerPrefs.Save();
        return 0;
    }
}
