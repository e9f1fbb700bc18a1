using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.NavMeshPath (root namespace, as in Unity 5.x).
/// </summary>
public class NavMeshPathWrap
{
	private static Type classType = typeof(UnityEngine.NavMeshPath);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNavMeshPath),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for NavMeshPath too.
		lua.RegistLib("UnityEngine.NavMeshPath", typeof(UnityEngine.NavMeshPath), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateNavMeshPath(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.NavMeshPath obj = new UnityEngine.NavMeshPath();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: NavMeshPath.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
