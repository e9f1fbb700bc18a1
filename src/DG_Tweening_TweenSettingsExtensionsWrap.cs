using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers DG.Tweening.TweenSettingsExtensions, a static extension class.
/// </summary>
public class DG_Tweening_TweenSettingsExtensionsWrap
{
	private static Type classType = typeof(DG.Tweening.TweenSettingsExtensions);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDG_Tweening_TweenSettingsExtensions),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for
		// TweenSettingsExtensions too.
		lua.RegistLib("DG.Tweening.TweenSettingsExtensions", typeof(DG.Tweening.TweenSettingsExtensions), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateDG_Tweening_TweenSettingsExtensions(LuaState L)
	{
		// TweenSettingsExtensions only has static members, so New raises a Lua error.
		LuaLib.LuaLError(L, "DG.Tweening.TweenSettingsExtensions class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
