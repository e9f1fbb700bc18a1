/*
 * Exposes the FontStyle enum to Lua as a table whose four members are read through getter
 * callbacks, plus GetClassType and IntToEnum for turning numbers from Lua into enum values. The
 * field and method arrays are static, so they are built once before the class is first used and
 * are reused by every Regist call.
 */
using System;
using AOT;
using NorneLix;

public class FontStyleWrap
{
	static LuaField[] enums = new LuaField[]
	{
		new LuaField("Normal", get_Normal, null),
		new LuaField("Bold", get_Bold, null),
		new LuaField("Italic", get_Italic, null),
		new LuaField("BoldAndItalic", get_BoldAndItalic, null),
	};

	static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Regist(NorneLix.Lua lua)
	{
		lua.RegistLib("UnityEngine.FontStyle", typeof(UnityEngine.FontStyle), methods, enums, null);
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Normal(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// The Enum cast binds Push to its enum overload, as in every getter here.
		lua.Translator.Push((Enum)UnityEngine.FontStyle.Normal);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Bold(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.FontStyle.Bold);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Italic(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.FontStyle.Italic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_BoldAndItalic(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push((Enum)UnityEngine.FontStyle.BoldAndItalic);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push(typeof(UnityEngine.FontStyle));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int IntToEnum(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Reads the raw stack number and truncates it, so 2.9 yields the member with value 2.
		// Values that name no member still produce a FontStyle, since C# enum casts do not check.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		UnityEngine.FontStyle o = (UnityEngine.FontStyle)arg0;
		lua.Translator.Push((Enum)o);
		return 1;
	}
}
