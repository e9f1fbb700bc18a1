using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers System.Object, the root of every class chain scripts see. It has no super, so the
/// wraps that name System.Object as their base end their member lookup here.
/// </summary>
public class System_ObjectWrap
{
	private static Type classType = typeof(object);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSystem_Object),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No super: this is a root class in Lua.
		lua.RegistLib("System.Object", typeof(object), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateSystem_Object(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			object obj = new object();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: System.Object.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
