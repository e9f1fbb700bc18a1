/*
 * Exposes UnityEngine.UI.Shadow to Lua scripts. Regist hands the runtime a method table and a
 * field table of getter and setter pairs, with BaseMeshEffect given as the parent type. Each
 * callback fetches the shared Lua.Inst, reads the Shadow from stack slot 1 through its Translator
 * and returns how many values it pushed. Scripts cannot construct a Shadow; they only work with
 * instances passed in from C#.
 */
using System;
using NorneLix;
using KeraLua;
using LuaLib = NLua.LuaLib;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using AOT;

using LuaState = KeraLua.LuaState;
public class UnityEngine_UI_ShadowWrap {
	/// <summary>
	/// Cached once and pushed by GetClassType, so each call returns the same Type object.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.Shadow);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
            new LuaMethod("New", _CreateUnityEngine_UI_Shadow),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("ModifyMesh", ModifyMesh),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("effectColor", get_effectColor, set_effectColor),
			new LuaField("effectDistance", get_effectDistance, set_effectDistance),
			new LuaField("useGraphicAlpha", get_useGraphicAlpha, set_useGraphicAlpha),
		};

		// The last argument registers BaseMeshEffect as the parent type of this library.
		lua.RegistLib("UnityEngine.UI.Shadow", typeof(UnityEngine.UI.Shadow), regs, fields, typeof(UnityEngine.UI.BaseMeshEffect));
    }

    /// <summary>
    /// The attribute lets AOT builds marshal this static method as a native Lua callback; every
    /// callback here carries it for that reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateUnityEngine_UI_Shadow(LuaState L)
    {
        // Raises a Lua error, so calling New from script fails; the return value only satisfies
        // the delegate signature.
        LuaLib.LuaLError(L, "UnityEngine.UI.Shadow class does not have a constructor function");
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		// One result: the Type for UnityEngine.UI.Shadow.
		return 1;
	}
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_effectColor(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        // A nil first argument, or one that is not a Shadow, reaches this branch and raises a Lua
        // error naming the field.
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index effectColor on a nil(c#) value");
        }
        lua.Translator.Push(obj.effectColor);
        return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_effectDistance(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index effectDistance on a nil(c#) value");
        }
        lua.Translator.Push(obj.effectDistance);
        return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_useGraphicAlpha(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index useGraphicAlpha on a nil(c#) value");
        }
        lua.Translator.Push(obj.useGraphicAlpha);
        return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_effectColor(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        // Setters take the receiver from slot 1 and the new value from slot 2, and push nothing
        // back.
        obj.effectColor = lua.Translator.ToColor(2);
        return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_effectDistance(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        obj.effectDistance = lua.Translator.ToVector2(2);
        return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_useGraphicAlpha(LuaState L)
    {
        Lua lua = Lua.Inst;
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
        obj.useGraphicAlpha = lua.Translator.ToBoolean(2);
        return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ModifyMesh(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Requires exactly the receiver plus one VertexHelper.
        lua.CheckArgsCount(2);
		UnityEngine.UI.Shadow obj = lua.Translator.ToObject<UnityEngine.UI.Shadow>(1);
		// ToAny returns an untyped object, so a slot holding another type fails at this cast
		// rather than in ModifyMesh.
		UnityEngine.UI.VertexHelper argVh2 = (UnityEngine.UI.VertexHelper)lua.Translator.ToAny(2);
		obj.ModifyMesh(argVh2);
        return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        // The as-casts turn any non-UnityEngine.Object value into null before comparing.
        UnityEngine.Object lhsObj = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object rhsObj = lua.Translator.ToObject(2) as UnityEngine.Object;
        // This uses UnityEngine.Object's overloaded ==, so a destroyed Shadow compared with nil
        // yields true, and two references to the same live Shadow also yield true.
        bool eq = lhsObj == rhsObj;
        lua.Translator.Push(eq);
        return 1;
    }
}
