using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers System.Enum so scripts can name the type. Enum values themselves are exposed by the
/// per-enum wraps.
/// </summary>
public class EnumWrap
{
	private static Type classType = typeof(System.Enum);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateEnum),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for Enum too.
		lua.RegistLib("System.Enum", typeof(System.Enum), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateEnum(LuaState L)
	{
		// Enum is abstract, so scripts cannot create one; New raises a Lua error.
		LuaLib.LuaLError(L, "System.Enum class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
