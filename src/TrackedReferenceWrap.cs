using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.TrackedReference, the base of AnimationState. Its constructor is not
/// public, so New only raises an error.
/// </summary>
public class TrackedReferenceWrap
{
	private static Type classType = typeof(UnityEngine.TrackedReference);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTrackedReference),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for TrackedReference
		// too.
		lua.RegistLib("UnityEngine.TrackedReference", typeof(UnityEngine.TrackedReference), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateTrackedReference(LuaState L)
	{
		// TrackedReference has no public constructor, so New raises a Lua error.
		LuaLib.LuaLError(L, "UnityEngine.TrackedReference class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
