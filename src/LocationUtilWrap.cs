/*
 * Exposes the static LocationUtil API to Lua under a library table named LocationUtil, with a
 * zero-argument New, GetClassType, forwarders for Init, ReqLocation and UnRegisterLocation, and a
 * callLuaDelegate field. Each entry is a native callback that reads its arguments from the Lua
 * stack through the shared Lua.Inst translator and returns how many values it pushed. Assigning a
 * Lua function to callLuaDelegate wraps it so C# can call back into Lua with two parameters.
 */
using UnityEngine;
using System;
using AOT;
using NorneLix;
using KeraLua;
using Object = UnityEngine.Object;
using NLua;
using NLua.Event;

public class LocationUtilWrap
{
	public LocationUtilWrap()
	{
	}

	private static Type classType = typeof(LocationUtil);

	public static void Regist(NorneLix.Lua lua)
	{
        LuaMethod[] methods = new LuaMethod[]
        {            
		    new LuaMethod("New", _CreateLocationUtil),
		    new LuaMethod("GetClassType", GetClassType),		
		    new LuaMethod("Init", Init),
		    new LuaMethod("ReqLocation", ReqLocation),
		    new LuaMethod("UnRegisterLocation", UnRegisterLocation),
		};

        LuaField[] fields = new LuaField[]
        {
		    new LuaField("callLuaDelegate", get_callLuaDelegate, set_callLuaDelegate),
        };

        // The field array pairs a getter and a setter, so Lua reads and writes of callLuaDelegate
        // land in the two accessors below; System.Object is passed as the base type.
        lua.RegistLib("LocationUtil", typeof(LocationUtil), methods,  fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateLocationUtil(LuaState L)
	{
        Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);	

		// New accepts only an empty stack; for example, LocationUtil.New(1) has one value and
		// reaches the Lua error below instead of constructing.
		if(count == 0)
		{
			LocationUtil obj = new LocationUtil();
			lua.Translator.PushObject(obj);			
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: LocationUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
        NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	// get_callLuaDelegate
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_callLuaDelegate(LuaState L)
	{        
        Lua lua = Lua.Inst;
        lua.Translator.Push((Delegate)LocationUtil.callLuaDelegate);
        return 1;
	}

	// set_callLuaDelegate
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_callLuaDelegate(LuaState L)
	{        
        Lua lua = Lua.Inst;		
		LuaTypes funcType = LuaLib.LuaType(L, 2);

		// The assigned value sits at index 2. A non-function goes through ToAny and an explicit
		// cast, so a value of another type throws InvalidCastException. A Lua function is wrapped
		// in a delegate that captures it, forwards both parameters and discards whatever the Lua
		// call returns.
		if (funcType != LuaTypes.Function)
		{
			LocationUtil.callLuaDelegate = (LocationUtil.CallLuaDelegate)lua.Translator.ToAny(2);
		}		
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			LocationUtil.callLuaDelegate = new LocationUtil.CallLuaDelegate((param0, param1)=> 
			{
				object[] __param0 = lua.CallFunction(func, param0, param1);
				return;
			});
		}
		return 0;
	}

	// Init
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Init(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(0);

		LocationUtil.Init();
		return 0;
	}

	// ReqLocation
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ReqLocation(LuaState L)
	{
        Lua lua = Lua.Inst;        
		lua.CheckArgsCount(0);

		LocationUtil.ReqLocation();		
		return 0;
	}

	// UnRegisterLocation
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int UnRegisterLocation(LuaState L)
	{
        Lua lua = Lua.Inst;        
		lua.CheckArgsCount(0);

		LocationUtil.UnRegisterLocation();		
		return 0;
	}
}
