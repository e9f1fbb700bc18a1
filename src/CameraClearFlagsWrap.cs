/*
 * Exposes UnityEngine.CameraClearFlags to Lua. Regist registers a library under that name with
 * five constant fields and two functions. Each callback pushes one value through the shared Lua
 * instance's translator and returns 1, the number of results left for Lua.
 */
using System;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;
using AOT;

public class CameraClearFlagsWrap
{
	private static LuaField[] enums = new LuaField[]{
	new LuaField("Skybox", get_Skybox,null),
	new LuaField("Color", get_Color,null),
	new LuaField("SolidColor", get_SolidColor,null),
	new LuaField("Depth", get_Depth,null),
	new LuaField("Nothing", get_Nothing,null),
	};

	private static LuaMethod[] methods = new LuaMethod[]{
	new LuaMethod("GetClassType",GetClassType),
	new LuaMethod("IntToEnum",IntToEnum),
	};

	public static void Regist(NorneLix.Lua lua)
	{
		lua.RegistLib("UnityEngine.CameraClearFlags", typeof(UnityEngine.CameraClearFlags), methods, enums, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Skybox(LuaState L)
	{
		// The callbacks ignore L and push through the shared instance instead.
		var lua = NorneLix.Lua.Inst;
		// Casting to Enum boxes the value, so Push receives it as an enum object.
		lua.Translator.Push((Enum)UnityEngine.CameraClearFlags.Skybox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Color(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.CameraClearFlags.Color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_SolidColor(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.CameraClearFlags.SolidColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Depth(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.CameraClearFlags.Depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Nothing(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.CameraClearFlags.Nothing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(UnityEngine.CameraClearFlags));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		// Argument 1 is read as a double and truncated toward zero, so 2.7 becomes 2 (SolidColor);
		// an unnamed value such as 9 is still cast to CameraClearFlags.
		int arg0   = (int)LuaLib.LuaToNumber(L,1);
		var ret    = (UnityEngine.CameraClearFlags)arg0;
		lua.Translator.Push((Enum)ret);
		return 1;
	}
}
