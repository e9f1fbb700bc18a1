/*
 * Registers DG.Tweening.Core.ABSSequentiable with Lua under its full name, with System.Object as
 * the base type. Scripts can fetch its Type through GetClassType, but calling New only raises a
 * Lua error.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using System;
using UnityEngine;
public class DG_Tweening_Core_ABSSequentiableWrap
{
	private static Type classType = typeof(DG.Tweening.Core.ABSSequentiable);
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateDG_Tweening_Core_ABSSequentiable),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No properties are exposed for this type.
		LuaField[] fields = new LuaField[]{
		};

		lua.RegistLib("DG.Tweening.Core.ABSSequentiable", typeof(DG.Tweening.Core.ABSSequentiable), regs, fields, typeof(System.Object));
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateDG_Tweening_Core_ABSSequentiable(LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "DG.Tweening.Core.ABSSequentiable class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
