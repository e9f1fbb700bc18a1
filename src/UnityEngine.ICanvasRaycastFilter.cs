/*
 * Makes UnityEngine.ICanvasRaycastFilter available to Lua. Scripts can call IsRaycastLocationValid
 * on an object that implements it, and can get the interface type. An interface has no
 * constructor, so New only raises a Lua error.
 */
using AOT;
using KeraLua;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;

public class ICanvasRaycastFilterWrap
{
    public ICanvasRaycastFilterWrap() { }

    static System.Type classType = typeof(UnityEngine.ICanvasRaycastFilter);
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateICanvasRaycastFilter),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        lua.RegistLib("UnityEngine.ICanvasRaycastFilter", typeof(UnityEngine.ICanvasRaycastFilter), methods, fields, null);
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateICanvasRaycastFilter(LuaState L)
    {
        LuaLib.LuaLError(L, "ICanvasRaycastFilter class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IsRaycastLocationValid(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Three arguments are expected: the receiver in slot 1, a screen point in slot 2 and a
        // camera in slot 3.
        lua.CheckArgsCount(3);
        UnityEngine.ICanvasRaycastFilter obj = lua.Translator.ToObject<UnityEngine.ICanvasRaycastFilter>(1);
        // Slot 2 is converted with ToVector2, so it must hold a value that the translator can read
        // as a Vector2.
        UnityEngine.Vector2 arg0 = lua.Translator.ToVector2(2);
        // The explicit cast lets nil through as a null camera but throws InvalidCastException for
        // any other non-Camera value.
        UnityEngine.Camera arg1 = (UnityEngine.Camera)lua.Translator.ToAny(3);
        System.Boolean o = obj.IsRaycastLocationValid(arg0,arg1);
        // The boolean result tells Unity's raycast whether this point on the element counts as a
        // hit.
        lua.Translator.Push(o);
        return 1;
    }

}
