/*
 * Exposes Unity's InputField.ContentType enum to Lua. Regist hands a table of read-only fields and
 * two helper functions to RegistLib under the enum's full name. Each field getter and helper is a
 * static native callback that reads the shared Lua.Inst and pushes one value through its
 * Translator. Each callback returns 1 because it leaves exactly one result on the Lua stack. Enum
 * values are boxed as System.Enum before pushing, so the translator receives an enum object rather
 * than a plain number.
 */
using System;
using AOT;
using KeraLua;
using NLua;
using NorneLix;
public class UnityEngine_UI_InputField_ContentTypeWrap
{
	public UnityEngine_UI_InputField_ContentTypeWrap () {}
	
	/// <summary>
	/// Each entry pairs a Lua-visible name with a getter and a null setter, so scripts can read
	/// these values but have no setter through which to assign them.
	/// </summary>
	static LuaField[] enums = {
	    new LuaField("Standard", get_Standard, null),
		new LuaField("Autocorrected", get_Autocorrected, null),
		new LuaField("IntegerNumber", get_IntegerNumber, null),
		new LuaField("DecimalNumber", get_DecimalNumber, null),
		new LuaField("Alphanumeric", get_Alphanumeric, null),
		new LuaField("Name", get_Name, null),
		new LuaField("EmailAddress", get_EmailAddress, null),
		new LuaField("Password", get_Password, null),
		new LuaField("Pin", get_Pin, null),
		new LuaField("Custom", get_Custom, null),
	};
	
	/// <summary>
	/// GetClassType yields the System.Type of the enum, and IntToEnum turns a Lua number into an
	/// enum value.
	/// </summary>
	static LuaMethod[] methods = {
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Regist(Lua lua)
	{
		// The final null sits where the Outline wrapper passes its base type.
		lua.RegistLib("UnityEngine.UI.InputField.ContentType", typeof(UnityEngine.UI.InputField.ContentType), methods, enums, null);
	}

    /// <summary>
    /// The AOT callback attribute lets these static methods be called from native Lua code on
    /// ahead-of-time compiled platforms. Each getter ignores L and relies on Lua.Inst instead.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Standard(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Standard);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Autocorrected(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Autocorrected);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_IntegerNumber(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.IntegerNumber);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_DecimalNumber(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.DecimalNumber);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Alphanumeric(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Alphanumeric);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Name(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Name);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_EmailAddress(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.EmailAddress);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Password(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Password);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Pin(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Pin);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Custom(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push((System.Enum)UnityEngine.UI.InputField.ContentType.Custom);
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push(typeof(UnityEngine.UI.InputField.ContentType));
		return 1;
	}
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
		Lua Inst = Lua.Inst;
		// Reads the first Lua argument as a double, and the int cast truncates it toward zero, so
		// 2.9 becomes 2.
		int        num = (int)LuaLib.LuaToNumber(L, 1);
		// The cast accepts any int, not only the listed names, so 99 becomes a ContentType holding
		// 99.
		UnityEngine.UI.InputField.ContentType result = (UnityEngine.UI.InputField.ContentType)num;
		Inst.Translator.Push((System.Enum)result);
		return 1;
	
	}
}
