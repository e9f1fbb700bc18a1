using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers System.Delegate. The translator pushes every delegate with this metatable, so it must
/// exist before any callback reaches Lua.
/// </summary>
public class DelegateWrap
{
	private static Type classType = typeof(System.Delegate);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDelegate),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for Delegate too.
		lua.RegistLib("System.Delegate", typeof(System.Delegate), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateDelegate(LuaState L)
	{
		// Delegate is abstract, so scripts cannot create one; New raises a Lua error.
		LuaLib.LuaLError(L, "System.Delegate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
