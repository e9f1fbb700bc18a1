/*
 * Exposes RtCamera to Lua under the name RtCamera. Regist hands a table of native callbacks to
 * RegistLib, with MonoBehaviour as the base type. Each callback reads its arguments from the Lua
 * stack through the shared Lua.Inst translator.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using LuaLib = NLua.LuaLib;

public class RtCameraWrap
{
	public RtCameraWrap() { }
	/// <summary>
	/// Pushed by GetClassType so scripts can get the wrapped System.Type.
	/// </summary>
	private static Type classType = typeof(RtCamera);
    public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRtCamera),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("UpdateRTCamera", UpdateRTCamera),
			new LuaMethod("__eq", Lua_Eq),

		};

		LuaField[] fields = new LuaField[]
		{
		};

        lua.RegistLib("RtCamera", typeof(RtCamera), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int _CreateRtCamera(LuaState L)
	{
        LuaLib.LuaLError(L, "RtCamera class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int UpdateRTCamera(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Stack slot 1 holds the receiver, so a colon call such as camera:UpdateRTCamera() passes
		// exactly one argument.
		lua.CheckArgsCount(1);
		RtCamera obj = lua.Translator.ToObject<RtCamera>(1);
        obj.UpdateRTCamera();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Object o1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object o2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool eq = o1 == o2;
		lua.Translator.Push(eq);
		return 1;
	}
}
