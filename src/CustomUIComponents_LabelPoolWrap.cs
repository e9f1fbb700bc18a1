/*
 * Exposes the LabelPool component to Lua by registering a library under its full name, with
 * MonoBehaviour given as the base type. Each callback reads its arguments from Lua stack positions
 * through the NorneLix.Lua.Inst translator rather than the passed state; position 1 is the
 * LabelPool instance. Getters push one value and return 1, while setters and void methods push
 * nothing and return 0. Regist must run on a Lua instance before scripts can use any of these
 * names.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using System;
using UnityEngine;
public class CustomUIComponents_LabelPoolWrap
{
	private static Type classType = typeof(CustomUIComponents.LabelPool);
	public static void Regist(NorneLix.Lua lua)
	{
		// "__eq" is Lua's equality metamethod, so == between two wrapped objects in a script is
		// routed to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateCustomUIComponents_LabelPool),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("set_tmpl_go", set_tmpl_go),
			new LuaMethod("regist", regist),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter with a setter, so reading or assigning the property in Lua
		// calls the matching callback.
		LuaField[] fields = new LuaField[]{
			new LuaField("default_chars_str", get_default_chars_str, set_default_chars_str),
			new LuaField("gap", get_gap, set_gap),
			new LuaField("text", get_text, set_text),

		};

		lua.RegistLib("CustomUIComponents.LabelPool", typeof(CustomUIComponents.LabelPool), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua as a callback under AOT
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateCustomUIComponents_LabelPool(LuaState L)
	{
		// Calling New from a script raises a Lua error, so instances have to come from existing
		// Unity objects.
		NLua.LuaLib.LuaLError(L, "CustomUIComponents.LabelPool class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_default_chars_str(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		
		// When position 1 converts to null, a Lua error naming the field is raised instead of
		// letting the access fail in C#.
		if(self == null)
		{
			NLua.LuaTypes len = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index default_chars_str on a nil(c#) value");
		}
			
		lua.Translator.Push(self.default_chars_str);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_gap(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		
		if(self == null)
		{
			NLua.LuaTypes len = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index gap on a nil(c#) value");
		}
			
		// gap is widened to double, the number type pushed to Lua.
		lua.Translator.Push((double)self.gap);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_text(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		
		if(self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index text on a nil(c#) value");
		}
			
		lua.Translator.Push(self.text);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_default_chars_str(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		object tt = lua.Translator.ToObject(1);
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		if(self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index default_chars_str on a nil(c#) value");
		}
			
		self.default_chars_str = lua.Translator.ToString(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_gap(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		object tt = lua.Translator.ToObject(1);
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		if(self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index gap on a nil(c#) value");
		}
			
		// The Lua number is narrowed to float, so 0.1 is stored as the nearest float value.
		self.gap = (System.Single)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_text(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		CustomUIComponents.LabelPool self = lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		self.text = lua.Translator.ToString(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_tmpl_go(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Expects the instance plus the template object.
		lua.CheckArgsCount(2);
		CustomUIComponents.LabelPool  self= lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		// A non-GameObject argument makes this cast throw InvalidCastException, and a nil argument
		// passes null through.
		UnityEngine.GameObject  arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(2);
		self.set_tmpl_go(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int regist(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		CustomUIComponents.LabelPool  self= lua.Translator.ToObject<CustomUIComponents.LabelPool>(1);
		// Scripts pass the character as its numeric code, and the cast truncates, so 65.7 becomes
		// 'A'.
		System.Char arg0 = (char)lua.Translator.ToNumber(2);
		// Truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
		System.Int32 arg1 = (int)lua.Translator.ToNumber(3);
		self.regist(arg0,arg1);
		return 0;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int Lua_Eq(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// Values that are not Unity objects become null here, so two such values compare equal.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		
		// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed
		// LabelPool compares equal to nil.
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
