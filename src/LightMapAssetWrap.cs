/*
 * Exposes LightMapAsset to Lua under the name LightMapAsset, with ScriptableObject given as its
 * base type. Scripts get a constructor, two Texture2D array fields, a type query and an equality
 * metamethod. Each callback is a Lua C function that converts stack values through Lua.Inst's
 * translator and returns the number of values it pushed. The field getters and setters take the
 * asset from stack slot 1, and the setters take the new array from slot 2.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using NLua.Exceptions;
using System;
using System.Runtime.CompilerServices;
using System.Security;
using UnityEngine;

public class LightMapAssetWrap
{
	static Type classType = typeof(LightMapAsset);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateLightMapAsset),
			new LuaMethod("GetClassType", GetClassType),             
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[] {
			new LuaField("lightMapFar", get_lightMapFar, set_lightMapFar),
			new LuaField("lightMapNear", get_lightMapNear, set_lightMapNear),
		};

		lua.RegistLib("LightMapAsset", classType, regs, fields, typeof(UnityEngine.ScriptableObject));
	}

    /// <summary>
    /// New() with no arguments creates the asset through ScriptableObject.CreateInstance, as Unity
    /// requires for this base type; any argument count above zero, such as New(1), raises a Lua
    /// error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateLightMapAsset(LuaState L)
	{
        Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		if (count == 0)
		{
            LightMapAsset obj = ScriptableObject.CreateInstance<LightMapAsset>();
			lua.Translator.Push(obj);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: LightMapAsset.New");
        }

        return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	/// <summary>
	/// A nil or non-LightMapAsset first argument converts to null and raises a Lua error naming the
	/// field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_lightMapFar(LuaState L)
	{
        Lua lua = Lua.Inst;
        LightMapAsset obj = lua.Translator.ToObject<LightMapAsset>(1);

		if (obj == null)
		{
            LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index lightMapFar on a nil(c#) value");
		}

		lua.Translator.Push(obj.lightMapFar);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_lightMapNear(LuaState L)
    {
        Lua lua = Lua.Inst;
        LightMapAsset obj = lua.Translator.ToObject<LightMapAsset>(1);

        if (obj == null)
        {
            LuaTypes types = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index lightMapNear on a nil(c#) value");
        }

        lua.Translator.Push(obj.lightMapNear);
        return 1;
    }

    /// <summary>
    /// The field is given the reference returned by converting slot 2 to a Texture2D array,
    /// replacing the whole array rather than editing its entries.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_lightMapFar(LuaState L)
	{
        Lua lua = Lua.Inst;
		object targetObj = lua.Translator.ToObject(1);
        LightMapAsset obj = lua.Translator.ToObject<LightMapAsset>(1);

		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index lightMapFar on a nil(c#) value");
		}

        obj.lightMapFar = lua.Translator.ToArray<UnityEngine.Texture2D>(2);
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_lightMapNear(LuaState L)
    {
        Lua lua = Lua.Inst;
        object targetObj = lua.Translator.ToObject(1);
        LightMapAsset obj = lua.Translator.ToObject<LightMapAsset>(1);

        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index lightMapNear on a nil(c#) value");
        }

        obj.lightMapNear = lua.Translator.ToArray<UnityEngine.Texture2D>(2);
        return 0;
    }

    /// <summary>
    /// Two assets are equal when UnityEngine.Object's overloaded == says so, which also treats a
    /// destroyed asset as equal to nil.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Object obj = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = obj == obj2;
        lua.Translator.Push(o);
        return 1;
    }
}
