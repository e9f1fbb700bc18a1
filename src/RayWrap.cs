using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers the UnityEngine.Ray struct as a root class. New builds a ray from an origin and a
/// direction; the translator hands rays to Lua as the script-side Ray table.
/// </summary>
public class RayWrap
{
	private static Type classType = typeof(UnityEngine.Ray);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRay),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No super: this is a root class in Lua.
		lua.RegistLib("UnityEngine.Ray", typeof(UnityEngine.Ray), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateRay(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Origin, then direction.
		if (count == 2)
		{
			UnityEngine.Ray obj = new UnityEngine.Ray(lua.Translator.ToVector3(1), lua.Translator.ToVector3(2));
			lua.Translator.Push(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Ray.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
