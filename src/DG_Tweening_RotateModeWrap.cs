/*
 * Exposes the DG.Tweening RotateMode enumeration to Lua in the same way as the Ease wrapper.
 * Regist publishes four named fields, each backed only by a getter, plus the GetClassType and
 * IntToEnum helpers under DG.Tweening.RotateMode. Each getter pushes its boxed member through the
 * shared NorneLix.Lua.Inst translator and returns one result.
 */
using System;
using KeraLua;
using NLua.Exceptions;
using NLua;
using NLua.Method;
using NLua.Extensions;

public class DG_Tweening_RotateModeWrap {
	/// <summary>
	/// Adding a RotateMode member means adding both an entry here and a getter below. The string is
	/// the name Lua sees.
	/// </summary>
	private static LuaField[] enums = new LuaField[]{
	new LuaField("Fast", get_Fast, null),
	new LuaField("FastBeyond360", get_FastBeyond360, null),
	new LuaField("WorldAxisAdd", get_WorldAxisAdd, null),
	new LuaField("LocalAxisAdd", get_LocalAxisAdd, null),
	};
	private static LuaMethod[] methods = new LuaMethod[]{
	new LuaMethod("GetClassType", GetClassType),
	new LuaMethod("IntToEnum", IntToEnum),
	};
	public static void Regist(NorneLix.Lua lua) {
		lua.RegistLib("DG.Tweening.RotateMode", typeof(DG.Tweening.RotateMode), methods, enums, null);
	}
	
	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Fast(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Boxing through System.Enum keeps the RotateMode type on the pushed value.
		lua.Translator.Push((System.Enum)DG.Tweening.RotateMode.Fast);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_FastBeyond360(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.RotateMode.FastBeyond360);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_WorldAxisAdd(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.RotateMode.WorldAxisAdd);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_LocalAxisAdd(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.RotateMode.LocalAxisAdd);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(DG.Tweening.RotateMode));
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Truncates the first argument toward zero, so 1.8 becomes 1. The next line casts it
		// without a range check, so an integer outside the named members still becomes a
		// RotateMode value.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		DG.Tweening.RotateMode o = (DG.Tweening.RotateMode)arg0;
		lua.Translator.Push((System.Enum)o);
		return 1;
	}
}
