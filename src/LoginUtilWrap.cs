/*
 * Binds LoginUtil instance methods to a Lua library table registered with MonoBehaviour as its
 * base type. New always raises a Lua error, so Lua works only with LoginUtil objects it receives
 * from C#, such as the one ManagerFactory's LoginMgr returns. Each wrapper takes that object from
 * stack index 1 and the call's arguments after it. RequestWebData turns Lua functions into C#
 * delegates so the request can call back into Lua. __eq gives Lua equality through Unity's object
 * comparison.
 */
using UnityEngine;
using System;
using AOT;
using NorneLix;
using KeraLua;
using Object = UnityEngine.Object;
using NLua;
using NLua.Event;

public class LoginUtilWrap
{
	public LoginUtilWrap()
	{
	}

	private static Type classType = typeof(LoginUtil);
	public static void Regist(NorneLix.Lua lua)
	{
        LuaMethod[] methods = new LuaMethod[]
        {            
		    new LuaMethod("New", _CreateLoginUtil),
		    new LuaMethod("GetClassType", GetClassType),		
		    new LuaMethod("RequestPHPData", RequestPHPData),
		    new LuaMethod("RequestWebData", RequestWebData),
		    new LuaMethod("__eq", Lua_Eq),
		};

        LuaField[] fields = new LuaField[]
        {
        };

        lua.RegistLib("LoginUtil", typeof(LoginUtil), methods,  fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateLoginUtil(LuaState L)
	{
        LuaLib.LuaLError(L, "LoginUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
        NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	// RequestPHPData
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RequestPHPData(LuaState L)
	{
        Lua lua = Lua.Inst;        
		// The count of 4 includes self at index 1, followed by the method name, the parameter
		// table and the Lua callback, which are passed on unchanged.
		lua.CheckArgsCount(4);

		LoginUtil self = lua.Translator.ToObject<LoginUtil>(1);		
		string method = lua.Translator.GetString(2);		
		LuaTable parms = lua.Translator.ToTable(3);		
		LuaFunction callback = lua.Translator.ToFunction(4);

		self.RequestPHPData(method, parms, callback);		
		return 0;
	}

	// RequestWebData
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RequestWebData(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(4);

		LoginUtil self = lua.Translator.ToObject<LoginUtil>(1);		
		string url = lua.Translator.GetString(2);
        System.Action<string> param2 = null;

		LuaTypes funcType3 = LuaLib.LuaType(L, 3);

		// Indexes 3 and 4 each accept either a Lua function or a value the translator maps to the
		// delegate type. A Lua function is wrapped in a capturing delegate whose Lua results are
		// dropped.
		if (funcType3 != LuaTypes.Function)
		{
			param2 = lua.Translator.ToObject<System.Action<string>>(3);
		}		
		else
		{
			LuaFunction func = lua.Translator.ToFunction(3);
			param2 = new System.Action<string>((param0)=> 
			{
				object[] __param0 = lua.CallFunction(func, param0);
				return;
			});
		}
        System.Action param3 = null;

		LuaTypes funcType4 = LuaLib.LuaType(L, 4);

		if (funcType4 != LuaTypes.Function)
		{
			param3 = lua.Translator.ToObject<System.Action>(4);
		}		
		else
		{
			LuaFunction func = lua.Translator.ToFunction(4);
			param3 = new System.Action(()=> 
			{
				lua.CallFunction(func);
				return;
			});
		}

		self.RequestWebData(url, param2, param3);		
		return 0;
	}	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;

		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;

		// Arguments that are not UnityEngine.Object become null through as, and Unity's == also
		// treats destroyed objects as null. Comparing a destroyed object with, say, a number
		// therefore yields true.
		bool o = obj1 == obj2;		
		lua.Translator.Push(o);
		return 1;
	}
}
