/*
 * Exposes the static helpers of GameObjectEM to Lua as library functions, registered through
 * RegistLib with no field table. The Ex callbacks read their arguments from the Lua stack through
 * Lua.Inst's translator and call the GameObjectEM method of the same name. Each returns how many
 * results it pushed. Methods with several overloads choose one by the number of arguments on the
 * stack, and ExGetComponentsInChild also checks argument types when it is given three.
 */
using NorneLix;
using System;
using UnityEngine;
using AOT;
using KeraLua;
using NLua;
using UObject = UnityEngine.Object;

public class GameObjectEMWrap
{
    private static Type classType = typeof(GameObjectEM);

    public static void Regist(Lua lua)
    {
        // Apart from New and GetClassType, every entry forwards to a GameObjectEM method of the
        // same name.
        LuaMethod[] regs = new LuaMethod[]
        {
           new LuaMethod("New", _CreateGameObjectEM),
           new LuaMethod("GetClassType", GetClassType),
           new LuaMethod("ExFindChild", ExFindChild),
           new LuaMethod("ExFindChildInAll", ExFindChildInAll),
           new LuaMethod("ExGetComponentsInChild", ExGetComponentsInChild),
           new LuaMethod("ExGetGameObject", ExGetGameObject),
           new LuaMethod("ExEnableComponent", ExEnableComponent),
           new LuaMethod("ExApplyColor", ExApplyColor),
           new LuaMethod("ExSetGray", ExSetGray),
           new LuaMethod("ExApplyGray", ExApplyGray),
           new LuaMethod("ExClearGray", ExClearGray),
        };

        // Null is passed for both the field table and the type argument, so the library exposes
        // functions only, with no members to read or assign.
        lua.RegistLib("GameObjectEM", typeof(GameObjectEM), regs, null, null);
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int _CreateGameObjectEM(LuaState L)
    {
        // New only raises an error, so Lua code cannot construct a GameObjectEM.
        LuaLib.LuaLError(L, "GameObjectEM class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // Pushes the cached typeof(GameObjectEM) as the single result.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExFindChild(LuaState L)
    {
        {
            Lua l = Lua.Inst;
            // Checks that the argument count is two before anything is read.
            l.CheckArgsCount(2);
            // ToAny is followed by a direct cast, so a non-null value that is not a GameObject
            // throws InvalidCastException instead of becoming null.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.String arg1 = l.Translator.GetString(2);
            UnityEngine.GameObject o = GameObjectEM.ExFindChild(arg0, arg1);
            // The cast to UObject binds the call to the UnityEngine.Object form of Push, and one
            // result is returned.
            l.Translator.Push((UObject)o);
            return 1;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExFindChildInAll(LuaState L)
    {
        {
            Lua l = Lua.Inst;
            l.CheckArgsCount(2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.String arg1 = l.Translator.GetString(2);
            UnityEngine.GameObject o = GameObjectEM.ExFindChildInAll(arg0, arg1);
            l.Translator.Push((UObject)o);
            return 1;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExGetComponentsInChild(LuaState L)
    {
        // LuaGetTop gives the number of arguments passed, which selects the overload: 2 means
        // (GameObject, Type), and 3 means one of the forms ending in a bool.
        int count = LuaLib.LuaGetTop(L);
        Lua l = Lua.Inst;

        if (count == 2)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.Type arg1 = l.Translator.ToType(2);
            System.Array o = GameObjectEM.ExGetComponentsInChild(arg0, arg1);
            // PushVarObject hands the array to Lua as a userdata object (SystemArray) rather than a
            // Lua table, so scripts index it as a C# array; a null result becomes nil.
            l.Translator.PushVarObject(o);
            return 1;
        }
        // With three arguments the second decides the overload: a Type is handled here and a
        // string in the next branch. CheckTypes checks all three positions starting at index 1, so
        // a call that fits neither pattern falls through to the error.
        if (count == 3 && l.Translator.CheckTypes(1, typeof(UnityEngine.GameObject), typeof(System.Type), typeof(System.Boolean)))
        {
            UnityEngine.GameObject arg0 = l.Translator.ToObject<UnityEngine.GameObject>(1);
            System.Type arg1 = l.Translator.ToType(2);
            // The third argument is read with the raw Lua API call LuaToBoolean rather than
            // through the translator.
            System.Boolean arg2 = LuaLib.LuaToBoolean(L, 3);
            System.Array o = GameObjectEM.ExGetComponentsInChild(arg0, arg1, arg2);
            l.Translator.PushVarObject(o);
            return 1;
        }
        if (count == 3 && l.Translator.CheckTypes(1, typeof(UnityEngine.GameObject), typeof(System.String), typeof(System.Boolean)))
        {
            UnityEngine.GameObject arg0 = l.Translator.ToObject<UnityEngine.GameObject>(1);
            System.String arg1 = l.Translator.GetString(2);
            System.Boolean arg2 = LuaLib.LuaToBoolean(L, 3);
            System.Array o = GameObjectEM.ExGetComponentsInChild(arg0, arg1, arg2);
            l.Translator.PushVarObject(o);
            return 1;
        }
        // Reached for any other count, such as one or four arguments, or for three arguments whose
        // types matched neither check.
        LuaLib.LuaLError(L, "invalid arguments to method: GameObjectEM.ExGetComponentsInChild");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExGetGameObject(LuaState L)
    {
        {
            Lua l = Lua.Inst;
            l.CheckArgsCount(1);
            // Takes a Transform rather than a GameObject, and pushes the GameObject that
            // ExGetGameObject returns as one value.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)l.Translator.ToAny(1);
            UnityEngine.GameObject o = GameObjectEM.ExGetGameObject(arg0);
            l.Translator.Push((UObject)o);
            return 1;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExEnableComponent(LuaState L)
    {
        {
            Lua l = Lua.Inst;
            l.CheckArgsCount(2);
            UnityEngine.MonoBehaviour arg0 = (UnityEngine.MonoBehaviour)l.Translator.ToAny(1);
            System.Boolean arg1 = l.Translator.ToBoolean(2);
            GameObjectEM.ExEnableComponent(arg0, arg1);
            // The method has no result, so nothing is pushed and the count is 0.
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExApplyColor(LuaState L)
    {
        {
            Lua l = Lua.Inst;
            l.CheckArgsCount(2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            // ToColor converts the value at index 2 into a UnityEngine.Color.
            UnityEngine.Color arg1 = l.Translator.ToColor(2);
            GameObjectEM.ExApplyColor(arg0, arg1);
            return 0;
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExSetGray(LuaState L)
    {
        // The argument count alone picks the overload: 2 means (GameObject, bool) and 3 means
        // (GameObject, string, bool). No type checks are made, so each value is converted as it
        // stands.
        int count = LuaLib.LuaGetTop(L);
        Lua l = Lua.Inst;

        if (count == 2)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.Boolean arg1 = l.Translator.ToBoolean(2);
            GameObjectEM.ExSetGray(arg0, arg1);
            return 0;
        }
        if (count == 3)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.String arg1 = l.Translator.GetString(2);
            System.Boolean arg2 = l.Translator.ToBoolean(3);
            GameObjectEM.ExSetGray(arg0, arg1, arg2);
            return 0;
        }
        LuaLib.LuaLError(L, "invalid arguments to method: GameObjectEM.ExSetGray");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExApplyGray(LuaState L)
    {
        // One argument calls ExApplyGray with the GameObject alone, two call the overload that
        // also takes a string, and any other count raises the error.
        int count = LuaLib.LuaGetTop(L);
        Lua l = Lua.Inst;

        if (count == 1)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            GameObjectEM.ExApplyGray(arg0);
            return 0;
        }
        if (count == 2)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.String arg1 = l.Translator.GetString(2);
            GameObjectEM.ExApplyGray(arg0, arg1);
            return 0;
        }
        LuaLib.LuaLError(L, "invalid arguments to method: GameObjectEM.ExApplyGray");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int ExClearGray(LuaState L)
    {
        // Dispatches the same way as ExApplyGray: one or two arguments pick the overload, and any
        // other count raises the error below.
        int count = LuaLib.LuaGetTop(L);
        Lua l = Lua.Inst;

        if (count == 1)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            GameObjectEM.ExClearGray(arg0);
            return 0;
        }
        if (count == 2)
        {
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)l.Translator.ToAny(1);
            System.String arg1 = l.Translator.GetString(2);
            GameObjectEM.ExClearGray(arg0, arg1);
            return 0;
        }
        LuaLib.LuaLError(L, "invalid arguments to method: GameObjectEM.ExClearGray");
        return 0;
    }
}
