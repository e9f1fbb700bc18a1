/*
 * Registers ProcessModelCollider with Lua as a MonoBehaviour-derived type. It offers only
 * GetClassType, an __eq metamethod and a New that always raises a Lua error, and it has no fields.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class ProcessModelColliderWrap {
    public ProcessModelColliderWrap() {
    }
    private static Type classType = typeof(ProcessModelCollider);
    public static void Regist(Lua lua)  {
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreateProcessModelCollider),
            new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] fields = new LuaField[]{
        };
        lua.RegistLib("ProcessModelCollider", typeof(ProcessModelCollider), regs, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// No Lua constructor exists for this component, so any call to New fails with an error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int _CreateProcessModelCollider(LuaState L) {
        NLua.LuaLib.LuaLError(L, "ProcessModelCollider class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L) {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
    /// <summary>
    /// Both operands are cast to UnityEngine.Object and compared with Unity's == operator, and the
    /// result is pushed as one boolean.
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
