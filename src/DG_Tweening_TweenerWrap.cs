using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers DG.Tweening.Tweener under Tween; the TweenerCore wraps build on it.
/// </summary>
public class DG_Tweening_TweenerWrap
{
	private static Type classType = typeof(DG.Tweening.Tweener);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_Tweener),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// DG.Tweening.Tween is the super, so members registered on it resolve for Tweener too.
		lua.RegistLib("DG.Tweening.Tweener", typeof(DG.Tweening.Tweener), methods, fields, typeof(DG.Tweening.Tween));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateDG_Tweening_Tweener(LuaState L)
	{
		// Tweener is abstract, so scripts cannot create one; New raises a Lua error.
		LuaLib.LuaLError(L, "DG.Tweening.Tweener class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
