/*
 * Publishes the UnityEngine.LightType enum to Lua as fields, with one getter per member, plus a
 * type query and an int-to-enum conversion. The enums and methods arrays are built in static
 * fields and handed to RegistLib with no base type.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using NLua.Exceptions;
using System.Runtime.CompilerServices;
using System.Security;
using UnityEngine;

public class LightTypeWrap
{
	/// <summary>
	/// No setter is supplied for any of the four members.
	/// </summary>
	static LuaField[] enums = new LuaField[]{
		new LuaField("Spot", get_Spot, null),
		new LuaField("Directional", get_Directional, null),
		new LuaField("Point", get_Point, null),
		new LuaField("Area", get_Area, null)
	};

	static LuaMethod[] methods = new LuaMethod[]{		
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum)
	};

	public static void Regist(Lua lua)
	{		
		lua.RegistLib("UnityEngine.LightType", typeof(UnityEngine.LightType), methods, enums, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Spot(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.Translator.Push(UnityEngine.LightType.Spot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Directional(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.Translator.Push(UnityEngine.LightType.Directional);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Point(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.Translator.Push(UnityEngine.LightType.Point);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Area(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.Translator.Push(UnityEngine.LightType.Area);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push(typeof(UnityEngine.LightType));
		return 1;
	}

	/// <summary>
	/// Converts the Lua number with a plain cast, so 2.7 truncates to 2, and a value that matches
	/// no member still yields a LightType holding that integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
        Lua lua = Lua.Inst;
		int arg0 = (int)LuaLib.LuaToNumber(L, 1);
		UnityEngine.LightType o = (UnityEngine.LightType)arg0;
		lua.Translator.Push(o);
		return 1;
	}
}
