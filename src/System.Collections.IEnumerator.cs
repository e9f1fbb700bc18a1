/*
 * Makes System.Collections.IEnumerator available to Lua. Because an interface cannot be
 * constructed, New always raises a Lua error. MoveNext, Reset and the read-only Current field all
 * take the enumerator from stack slot 1, which is the receiver when a script uses colon syntax.
 * Following the IEnumerator contract, a script calls MoveNext and checks that it returned true
 * before reading Current.
 */
using AOT;
using KeraLua;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class IEnumeratorWrap
{
    public IEnumeratorWrap() { }

    static System.Type classType = typeof(System.Collections.IEnumerator);
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateIEnumerator),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("MoveNext", MoveNext),
            new LuaMethod("Reset", Reset),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("Current", get_Current, null),
        };

        lua.RegistLib("System.Collections.IEnumerator", typeof(System.Collections.IEnumerator), methods, fields, null);
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateIEnumerator(LuaState L)
    {
        LuaLib.LuaLError(L, "IEnumerator class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Current(LuaState L)
    {
        Lua lua = Lua.Inst;
        System.Collections.IEnumerator obj = lua.Translator.ToObject<System.Collections.IEnumerator>(1);
        // A nil receiver, or a value that is not an enumerator, is reported as a Lua error instead
        // of being dereferenced.
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index Current on a nil(c#) value");
        }

        // Current is untyped: PushVarObject hands a number, string or table over as the Lua value
        // and any other object with its own metatable; a char goes over as its code, as the wraps
        // take chars.
        object cur = obj.Current;
        if (cur is char) lua.Translator.Push((char)cur);
        else lua.Translator.PushVarObject(cur);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int MoveNext(LuaState L)
    {
        Lua lua = Lua.Inst;
        // The only argument is the receiver, so a call such as e:MoveNext() passes a count of one.
        lua.CheckArgsCount(1);
        System.Collections.IEnumerator obj = lua.Translator.ToObject<System.Collections.IEnumerator>(1);
        // The returned boolean is pushed so that a Lua while loop can stop once the sequence is
        // exhausted.
        System.Boolean o = obj.MoveNext();
        lua.Translator.Push(o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Reset(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        System.Collections.IEnumerator obj = lua.Translator.ToObject<System.Collections.IEnumerator>(1);
        // A call to Reset goes straight to the enumerator; many enumerators, including those
        // produced by iterator blocks, throw NotSupportedException here.
        obj.Reset();
        return 0;
    }

}
