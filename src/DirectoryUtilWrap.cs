/*
 * Exposes DirectoryUtil's static directory helpers (exists, create, delete) to Lua under the name
 * "DirectoryUtil", with no fields. Each callback checks the argument count, reads the arguments
 * from the Lua stack by position and calls DirectoryUtil. It pushes a result only for Exists.
 */
using System;
using NorneLix;
using AOT;
using UnityEngine;
using UnityEngine.UI;
using Game.TextEngine;


public class DirectoryUtilWrap
{
	static System.Type classType = typeof(DirectoryUtil);

    public static void Regist(Lua lua)
	{
		LuaMethod[] _methods = new LuaMethod[] {
			new LuaMethod("New", _CreateDirectoryUtil),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Exists", Exists),
			new LuaMethod("CreateDirectory", CreateDirectory),
			new LuaMethod("Delete", Delete),
		};

		LuaField[] _fields = new LuaField[] {
		};

		// object is given as the parent type, since no base class members are exposed.
		lua.RegistLib("DirectoryUtil", typeof(DirectoryUtil), _methods, _fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateDirectoryUtil(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		
		int argCount = NLua.LuaLib.LuaGetTop(L);		// 本方法的参数量
		
		// New takes no arguments. Passing any arguments raises a Lua error instead of constructing
		// an instance.
		if (argCount == 0) {
			var obj = new DirectoryUtil();
            lua.Translator.PushObject(obj);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: DirectoryUtil.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int Exists(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string dirPath = lua.Translator.GetString(1);
		bool ret = DirectoryUtil.Exists(dirPath);
		// The boolean result is pushed as the single return value.
		lua.Translator.Push (ret);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int CreateDirectory(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string dirPath = lua.Translator.GetString(1);
		DirectoryUtil.CreateDirectory(dirPath);
		// Returning 0 means the Lua call yields no values.
		return 0;
	}


	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int Delete(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		string path = lua.Translator.GetString(1);
		// The second Lua argument is read as a boolean and passed unchanged to
		// DirectoryUtil.Delete, which decides what it means.
		var boolean = lua.Translator.ToBoolean(2);
		DirectoryUtil.Delete (path, boolean);
		return 0;
	}

	
}
