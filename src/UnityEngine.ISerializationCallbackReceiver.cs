/*
 * Makes UnityEngine.ISerializationCallbackReceiver available to Lua so that scripts can trigger
 * the two serialization hooks on an object that implements it. The callbacks read the receiver
 * from stack slot 1, call the hook and return no values. New always raises an error because an
 * interface cannot be constructed. GetClassType pushes the interface type, which is cached in a
 * static field.
 */
using AOT;
using KeraLua;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class ISerializationCallbackReceiverWrap
{
    public ISerializationCallbackReceiverWrap() { }

    static System.Type classType = typeof(UnityEngine.ISerializationCallbackReceiver);
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateISerializationCallbackReceiver),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("OnBeforeSerialize", OnBeforeSerialize),
            new LuaMethod("OnAfterDeserialize", OnAfterDeserialize),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.ISerializationCallbackReceiver", typeof(UnityEngine.ISerializationCallbackReceiver), methods, fields, null);
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateISerializationCallbackReceiver(LuaState L)
    {
        // The message reports the missing constructor instead of creating any object.
        LuaLib.LuaLError(L, "ISerializationCallbackReceiver class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int OnBeforeSerialize(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Only the receiver is passed, so obj:OnBeforeSerialize() gives a count of one, and any
        // extra argument fails the check.
        lua.CheckArgsCount(1);
        UnityEngine.ISerializationCallbackReceiver obj = lua.Translator.ToObject<UnityEngine.ISerializationCallbackReceiver>(1);
        // The hook runs on the object that Lua passed in, so any state it prepares before
        // serialization lands on that same instance.
        obj.OnBeforeSerialize();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int OnAfterDeserialize(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(1);
        // The receiver is looked up again here; nothing is cached between the two hooks, so Lua
        // may call them in either order on any implementing object.
        UnityEngine.ISerializationCallbackReceiver obj = lua.Translator.ToObject<UnityEngine.ISerializationCallbackReceiver>(1);
        obj.OnAfterDeserialize();
        return 0;
    }

}
