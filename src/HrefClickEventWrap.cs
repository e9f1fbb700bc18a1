/*
 * Makes HrefClickEvent available to Lua under the name HrefClickEvent, with a constructor and a
 * type getter, and with UnityEvent<string> registered as its base type. Regist must run on a Lua
 * instance before scripts use the name. The callbacks then work through the shared Lua.Inst.
 */
using AOT;
using KeraLua;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class HrefClickEventWrap
{
    public HrefClickEventWrap() { }

    static System.Type classType = typeof(HrefClickEvent);
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateHrefClickEvent),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        lua.RegistLib("HrefClickEvent", typeof(HrefClickEvent), methods, fields, typeof(UnityEngine.Events.UnityEvent<System.String>));
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateHrefClickEvent(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
        // New takes no arguments, so any other argument count raises a Lua error; for example,
        // HrefClickEvent.New(1) fails.
        if (count == 0)
        {
            HrefClickEvent obj = new HrefClickEvent();
            lua.Translator.PushObject(obj);
            return 1;
        }

        LuaLib.LuaLError(L, "invalid arguments to method: HrefClickEvent.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // classType is read once when the class is loaded, so every call pushes the same
        // System.Type object.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

}
