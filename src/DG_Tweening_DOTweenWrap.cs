using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers DG.Tweening.DOTween. Scripts only use its static members, so there is nothing to
/// construct.
/// </summary>
public class DG_Tweening_DOTweenWrap
{
	private static Type classType = typeof(DG.Tweening.DOTween);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_DOTween),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for DOTween too.
		lua.RegistLib("DG.Tweening.DOTween", typeof(DG.Tweening.DOTween), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateDG_Tweening_DOTween(LuaState L)
	{
		// DOTween only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "DG.Tweening.DOTween class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
