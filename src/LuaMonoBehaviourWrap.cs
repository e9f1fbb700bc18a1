/*
 * Exposes LuaMonoBehaviour to Lua as a library table with a luaPath string field, GetLuaTable,
 * GetClassType and __eq. New always raises a Lua error, so instances reach Lua from C# rather than
 * being created by scripts. The accessors and methods take the component from stack index 1.
 */
using UnityEngine;
using System;
using AOT;
using NorneLix;
using KeraLua;
using Object = UnityEngine.Object;
using NLua;
using NLua.Event;

public class LuaMonoBehaviourWrap
{
	public LuaMonoBehaviourWrap()
	{
	}

	private static Type classType = typeof(LuaMonoBehaviour);

	public static void Regist(NorneLix.Lua lua)
	{
        LuaMethod[] methods = new LuaMethod[]
        {            
		    new LuaMethod("New", _CreateLuaMonoBehaviour),
		    new LuaMethod("GetClassType", GetClassType),		
		    new LuaMethod("GetLuaTable", GetLuaTable),
		    new LuaMethod("__eq", Lua_Eq),
		};

        LuaField[] fields = new LuaField[]
        {
		    new LuaField("luaPath", get_luaPath, set_luaPath),
        };

        lua.RegistLib("LuaMonoBehaviour", typeof(LuaMonoBehaviour), methods,  fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateLuaMonoBehaviour(LuaState L)
	{
        LuaLib.LuaLError(L, "LuaMonoBehaviour class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
        NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	// get_luaPath
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_luaPath(LuaState L)
	{
        Lua lua = Lua.Inst;        
		LuaMonoBehaviour self = lua.Translator.ToObject<LuaMonoBehaviour>(1);		
		// When the receiver converts to null, a Lua error naming the field is raised instead of
		// the value being read.
		if (self == null) 
		{
			LuaTypes t = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index luaPath on a nil(c#) value");
		}

        lua.Translator.Push(self.luaPath);
        return 1;
	}

	// set_luaPath
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_luaPath(LuaState L)
	{
        Lua lua = Lua.Inst;        
        object o = lua.Translator.ToObject(1);
		LuaMonoBehaviour self = lua.Translator.ToObject<LuaMonoBehaviour>(1);		
		if (self == null) 
		{
            LuaLib.LuaLError(L, "attempt to index luaPath on a nil(c#) value");
		}

		// Stack index 2 holds the assigned value, which the translator converts to a string.
		self.luaPath = lua.Translator.ToString(2);
		return 0;
	}

	// GetLuaTable
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetLuaTable(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		LuaMonoBehaviour self = lua.Translator.ToObject<LuaMonoBehaviour>(1);		
		LuaTable o = self.GetLuaTable();		
		// The table returned by GetLuaTable goes back through PushVarObject as the single return
		// value.
		lua.Translator.PushVarObject(o);
		return 1;
	}	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;

		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;

		// As in the other wrappers, both values are cast with as, so non-Unity values count as
		// null. Unity's overloaded == then decides, treating destroyed objects as null.
		bool o = obj1 == obj2;		
		lua.Translator.Push(o);
		return 1;
	}
}
