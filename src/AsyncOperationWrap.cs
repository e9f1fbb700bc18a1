using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.AsyncOperation under YieldInstruction, so a pending load can be yielded on
/// from a coroutine.
/// </summary>
public class AsyncOperationWrap
{
	private static Type classType = typeof(UnityEngine.AsyncOperation);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAsyncOperation),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.YieldInstruction is the super, so members registered on it resolve for
		// AsyncOperation too.
		lua.RegistLib("UnityEngine.AsyncOperation", typeof(UnityEngine.AsyncOperation), methods, fields, typeof(UnityEngine.YieldInstruction));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateAsyncOperation(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.AsyncOperation obj = new UnityEngine.AsyncOperation();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: AsyncOperation.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
