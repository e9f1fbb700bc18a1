/*
 * Exposes Unity's TextAnchor enum to Lua as the library "UnityEngine.TextAnchor". Regist hands
 * RegistLib two tables: nine named fields, each bound to a getter that pushes one enum constant,
 * and two functions, one pushing the System.Type and one converting a number to the enum. Each
 * callback pushes through the translator of the shared Lua.Inst rather than through the LuaState
 * it receives. Each returns 1 to tell Lua that one value was left on the stack.
 */
using AOT;
using KeraLua;
using NorneLix;
using NLua;

public class TextAnchorWrap
{

    /// <summary>
    /// Each entry pairs a Lua name with the getter that pushes the enum member of that name, and
    /// passes null for the setter.
    /// </summary>
    private static LuaField[] enums = new LuaField[]
    {
        new LuaField("UpperLeft", get_UpperLeft, null),
        new LuaField("UpperCenter", get_UpperCenter, null),
        new LuaField("UpperRight", get_UpperRight, null),
        new LuaField("MiddleLeft", get_MiddleLeft, null),
        new LuaField("MiddleCenter", get_MiddleCenter, null),
        new LuaField("MiddleRight", get_MiddleRight, null),
        new LuaField("LowerLeft", get_LowerLeft, null),
        new LuaField("LowerCenter", get_LowerCenter, null),
        new LuaField("LowerRight", get_LowerRight, null),
    };

    private static LuaMethod[] methods = new LuaMethod[]
    {
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("IntToEnum", IntToEnum),
    };

    /// <summary>
    /// Call this before scripts read UnityEngine.TextAnchor; RegistLib gets null as the base type
    /// argument.
    /// </summary>
    public static void Regist(Lua lua)
    {
        lua.RegistLib("UnityEngine.TextAnchor", typeof(UnityEngine.TextAnchor), methods, enums, null);
    }

    /// <summary>
    /// MonoPInvokeCallback lets AOT-compiled builds hand this static method to native Lua as a
    /// callback, and every callback in this class carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_UpperLeft(LuaState L)
    {
        Lua lua = Lua.Inst;
        
        lua.Translator.Push(UnityEngine.TextAnchor.UpperLeft);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_UpperCenter(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.UpperCenter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_UpperRight(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.UpperRight);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_MiddleLeft(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.MiddleLeft);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_MiddleCenter(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.MiddleCenter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_MiddleRight(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.MiddleRight);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_LowerLeft(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.LowerLeft);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_LowerCenter(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.LowerCenter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_LowerRight(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.Translator.Push(UnityEngine.TextAnchor.LowerRight);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.Translator.Push(typeof(UnityEngine.TextAnchor));
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IntToEnum(LuaState L)
    {
        Lua lua = Lua.Inst;

        // Argument 1 is read as a Lua number and truncated toward zero by the int cast, so 2.9
        // becomes 2 and maps to UpperRight. The enum cast does no range check, so 12 yields a
        // TextAnchor value with no named member.
        int arg0 = (int)LuaLib.LuaToNumber(L, 1);
        UnityEngine.TextAnchor o = (UnityEngine.TextAnchor)arg0;
        lua.Translator.Push(o);
        return 1;
    }
}
