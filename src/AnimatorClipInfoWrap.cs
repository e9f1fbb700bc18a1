using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers the UnityEngine.AnimatorClipInfo struct as a root class; values reach Lua boxed,
/// through PushValue.
/// </summary>
public class AnimatorClipInfoWrap
{
	private static Type classType = typeof(UnityEngine.AnimatorClipInfo);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAnimatorClipInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No super: this is a root class in Lua.
		lua.RegistLib("UnityEngine.AnimatorClipInfo", typeof(UnityEngine.AnimatorClipInfo), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateAnimatorClipInfo(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.AnimatorClipInfo obj = new UnityEngine.AnimatorClipInfo();
			lua.Translator.PushValue(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: AnimatorClipInfo.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
