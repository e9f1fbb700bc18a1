using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.AnimationState under TrackedReference.
/// </summary>
public class AnimationStateWrap
{
	private static Type classType = typeof(UnityEngine.AnimationState);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAnimationState),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// UnityEngine.TrackedReference is the super, so members registered on it resolve for
		// AnimationState too.
		lua.RegistLib("UnityEngine.AnimationState", typeof(UnityEngine.AnimationState), methods, fields, typeof(UnityEngine.TrackedReference));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateAnimationState(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.AnimationState obj = new UnityEngine.AnimationState();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: AnimationState.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
