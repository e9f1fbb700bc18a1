/*
 * Makes the static helpers on HsvcUtil callable from Lua. One helper writes a colour matrix into a
 * material, and the other converts RGB to HSV. Each callback reads its arguments from the Lua
 * stack by position, converts them to the C# parameter types and calls the static method. It then
 * pushes either no result or one result. No callback reads a receiver from the stack, so Lua
 * passes only the arguments themselves.
 */
using AOT;
using KeraLua;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class HsvcUtilWrap
{
    public HsvcUtilWrap() { }

    static System.Type classType = typeof(HsvcUtil);
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateHsvcUtil),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("SetMatrix", SetMatrix),
            new LuaMethod("RGB2HSV", RGB2HSV),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        lua.RegistLib("HsvcUtil", typeof(HsvcUtil), methods, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateHsvcUtil(LuaState L)
    {
        Lua lua = Lua.Inst;

        int count = LuaLib.LuaGetTop(L);
        if (count == 0)
        {
            HsvcUtil obj = new HsvcUtil();
            lua.Translator.PushObject(obj);
            return 1;
        }

        LuaLib.LuaLError(L, "invalid arguments to method: HsvcUtil.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetMatrix(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Six arguments are expected, starting at stack slot 1: a material, an int and four
        // floats.
        lua.CheckArgsCount(6);
        // This is an explicit cast, so a stack value that is not a Material throws
        // InvalidCastException, while nil passes through as null.
        UnityEngine.Material arg0 = (UnityEngine.Material)lua.Translator.ToAny(1);
        // The double from Lua is truncated toward zero by the cast, so 2.9 becomes 2.
        System.Int32 arg1 = (System.Int32)lua.Translator.ToNumber(2);
        float arg2 = (float)lua.Translator.ToNumber(3);
        float arg3 = (float)lua.Translator.ToNumber(4);
        float arg4 = (float)lua.Translator.ToNumber(5);
        float arg5 = (float)lua.Translator.ToNumber(6);
        HsvcUtil.SetMatrix(arg0,arg1,arg2,arg3,arg4,arg5);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int RGB2HSV(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(3);
        float arg0 = (float)lua.Translator.ToNumber(1);
        float arg1 = (float)lua.Translator.ToNumber(2);
        float arg2 = (float)lua.Translator.ToNumber(3);
        // The three components come back packed in one Vector3, which Lua receives as a single
        // return value.
        UnityEngine.Vector3 o = HsvcUtil.RGB2HSV(arg0,arg1,arg2);
        lua.Translator.Push(o);
        return 1;
    }

}
