/*
 * Lets Lua scripts reach the LevelLoader component through a library table holding static methods,
 * an Instance property and an __eq metamethod. Regist must run on a Lua state before scripts use
 * the name. Each callback reads its arguments from the Lua stack through the shared Lua.Inst
 * translator and returns how many results it pushed.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using NLua.Exceptions;
using System;
using System.Runtime.CompilerServices;
using System.Security;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoaderWrap
{
	static Type classType = typeof(LevelLoader);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateLevelLoader),
			new LuaMethod("GetClassType", GetClassType),             
			new LuaMethod("UnloadScene", UnloadScene),
			new LuaMethod("LoadLevelAsync", LoadLevelAsync),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[] {
			new LuaField("Instance", get_Instance, set_Instance),
		};

		lua.RegistLib("LevelLoader", classType, regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

    /// <summary>
    /// Always raises a Lua error, so LevelLoader.New() in a script fails instead of creating a
    /// component.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateLevelLoader(LuaState L)
	{            
		LuaLib.LuaLError(L, "LevelLoader class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Instance(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.Translator.Push(LevelLoader.Instance);
		return 1;
	}

    /// <summary>
    /// Slot 1 holds the indexed table and slot 2 the assigned value; a nil value stores null, and a
    /// non-LevelLoader value makes the cast throw InvalidCastException.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_Instance(LuaState L)
	{
        Lua lua = Lua.Inst;
        LevelLoader.Instance = (LevelLoader)lua.Translator.ToAny(2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int UnloadScene(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.CheckArgsCount( 1);
        string arg0 = lua.Translator.GetString(1);
        LevelLoader.UnloadScene(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int LoadLevelAsync(LuaState L)
	{
        Lua lua = Lua.Inst;
		lua.CheckArgsCount( 2);
        string arg0 = lua.Translator.GetString(1);
        // The second argument is kept as a LuaFunction and handed to LoadLevelAsync unchanged.
        LuaFunction arg1 = lua.Translator.ToFunction(2);
        LevelLoader.LoadLevelAsync(arg0, arg1);
		return 0;
	}

    /// <summary>
    /// Both operands go through UnityEngine.Object's overloaded ==, so a destroyed object compares
    /// equal to a nil operand, which the as-cast turns into null.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Object obj = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = obj == obj2;
        lua.Translator.Push(o);
        return 1;
    }
}
