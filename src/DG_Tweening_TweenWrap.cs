using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers DG.Tweening.Tween, the base of every tween and sequence, under ABSSequentiable.
/// </summary>
public class DG_Tweening_TweenWrap
{
	private static Type classType = typeof(DG.Tweening.Tween);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_Tween),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// DG.Tweening.Core.ABSSequentiable is the super, so members registered on it resolve for
		// Tween too.
		lua.RegistLib("DG.Tweening.Tween", typeof(DG.Tweening.Tween), methods, fields, typeof(DG.Tweening.Core.ABSSequentiable));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateDG_Tweening_Tween(LuaState L)
	{
		// Tween is abstract, so scripts cannot create one; New raises a Lua error.
		LuaLib.LuaLError(L, "DG.Tweening.Tween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
