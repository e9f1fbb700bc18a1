/*
 * Pairs a name with one native Lua function (LuaMethod), or with a getter and a setter (LuaField).
 * Helper.MakeFunc returns the delegate it is given unchanged, so both constructors store the
 * passed functions as they are.
 */
using UnityEngine;
using KeraLua;
using NorneLix;

internal struct Helper {
    public static LuaNativeFunction MakeFunc(LuaNativeFunction func) {
        return func;
    }
}

public struct LuaMethod {
    public string name;
    public LuaNativeFunction func;

    public LuaMethod(string str, LuaNativeFunction f) {
        this.name = str;
        this.func = Helper.MakeFunc(f);
    }
}

public struct LuaField {
    public string name;
    public LuaNativeFunction getter;
    public LuaNativeFunction setter;

    public LuaField(string str, LuaNativeFunction g, LuaNativeFunction s) {
        this.name = str;
        getter = Helper.MakeFunc(g);
        setter = Helper.MakeFunc(s);
    }
}
