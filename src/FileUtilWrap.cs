/*
 * Exposes the static file helpers of FileUtil to Lua. Regist builds a table of native callbacks
 * and hands it to RegistLib under the name FileUtil. Each callback later reads its arguments from
 * the Lua stack by position, calls the matching FileUtil member and pushes any result back. The
 * integer each callback returns is the count of values it left for Lua.
 */
using System;
using AOT;
using NorneLix;

public class FileUtilWrap
{
	/// <summary>
	/// Shared by Regist and GetClassType, so both describe the same type.
	/// </summary>
	static Type classType = typeof(FileUtil);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateFileUtil),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Exists", Exists),
			new LuaMethod("ReadAllText", ReadAllText),
			new LuaMethod("ReadAllLines", ReadAllLines),
			new LuaMethod("WriteAllText", WriteAllText),
			new LuaMethod("WriteAllBytes", WriteAllBytes),
		};

		// No properties are exposed, so the field table is empty.
		LuaField[] fields = new LuaField[0];

		lua.RegistLib("FileUtil", classType, regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateFileUtil(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);

		// Only the parameterless constructor is offered; any argument at all raises a Lua error.
		if (count == 0)
		{
			FileUtil obj = new FileUtil();
			lua.Translator.PushObject(obj);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: FileUtil.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(FileUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int Exists(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string _filepath = lua.Translator.GetString(1);
		bool ret = FileUtil.Exists(_filepath);
		lua.Translator.Push(ret);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int ReadAllText(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string _filepath = lua.Translator.GetString(1);
		string ret = FileUtil.ReadAllText(_filepath);
		lua.Translator.Push(ret);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int ReadAllLines(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string _filepath = lua.Translator.GetString(1);
		string[] ret = FileUtil.ReadAllLines(_filepath);
		// The Array cast makes the call bind to Push's Array overload.
		lua.Translator.Push((Array)ret);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int WriteAllText(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		string _filepath = lua.Translator.GetString(1);
		string _text = lua.Translator.GetString(2);
		FileUtil.WriteAllText(_filepath, _text);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int WriteAllBytes(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		string _filepath = lua.Translator.GetString(1);
		// Argument 2 is a byte[] from C# (userdata) or a Lua table of byte values.
		byte[] _bytes = lua.Translator.ToAny(2) as byte[] ?? Array.ConvertAll(lua.Translator.ToArray<double>(2), d => (byte)d);
		FileUtil.WriteAllBytes(_filepath, _bytes);
		return 0;
	}
}
