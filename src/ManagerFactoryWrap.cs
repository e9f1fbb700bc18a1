/*
 * Publishes ManagerFactory to Lua as a library table. It holds a zero-argument New, the static
 * Instance, and two instance properties with getters and setters. It also wraps the lifecycle
 * calls, the Lua-source and string dictionaries, the prefix string and LoginMgr. Each instance
 * wrapper reads the factory from stack index 1, and the argument count it checks includes that
 * receiver. Each wrapper pushes at most one result. For example,
 * ManagerFactory.Instance:GetPrefix() reads Instance through get_Instance, then passes that object
 * to GetPrefix at index 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AOT;
using NorneLix;
using KeraLua;
using Object = UnityEngine.Object;
using NLua;
using NLua.Event;

public class ManagerFactoryWrap
{
	public ManagerFactoryWrap()
	{
	}

	private static Type classType = typeof(ManagerFactory);
	public static void Regist(NorneLix.Lua lua)
	{
        LuaMethod[] methods = new LuaMethod[]
        {            
		    new LuaMethod("New", _CreateManagerFactory),
		    new LuaMethod("GetClassType", GetClassType),		
		    new LuaMethod("Setup", Setup),
		    new LuaMethod("Clear", Clear),
		    new LuaMethod("LoginMgr", LoginMgr),
		    new LuaMethod("Update", Update),
		    new LuaMethod("LateUpdate", LateUpdate),
		    new LuaMethod("FixedUpdate", FixedUpdate),
		    new LuaMethod("InitLuaDicForWeb", InitLuaDicForWeb),
		    new LuaMethod("GetLuaFile", GetLuaFile),
		    new LuaMethod("InitFilesVerDicForWeb", InitFilesVerDicForWeb),
		    new LuaMethod("GetFilesVerDic", GetFilesVerDic),
		    new LuaMethod("InitPrefix", InitPrefix),
		    new LuaMethod("GetPrefix", GetPrefix),
		};

        // Instance has a null setter, so Lua can read it but has no accessor to assign it; the
        // other two fields have both a getter and a setter.
        LuaField[] fields = new LuaField[]
        {
		    new LuaField("Instance", get_Instance, null),
		    new LuaField("RootGameObject", get_RootGameObject, set_RootGameObject),
		    new LuaField("OnApplicationPauseFunc", get_OnApplicationPauseFunc, set_OnApplicationPauseFunc),
        };

        lua.RegistLib("ManagerFactory", typeof(ManagerFactory), methods,  fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int _CreateManagerFactory(LuaState L)
	{
        Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);	

		// Only a zero-argument call constructs; for example, ManagerFactory.New(x) has one stack
		// value and reaches the error.
		if(count == 0)
		{
			ManagerFactory obj = new ManagerFactory();
			lua.Translator.PushObject(obj);			
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: ManagerFactory.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
        NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	// get_Instance
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_Instance(LuaState L)
	{        
        Lua lua = Lua.Inst;
        // Instance is static, so no receiver is read from the stack here.
        lua.Translator.PushObject(ManagerFactory.Instance);        
		return 1;
	}	

	// get_RootGameObject
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_RootGameObject(LuaState L)
	{
        Lua lua = Lua.Inst;        
		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// When the receiver at index 1 converts to null, a Lua error naming the property is raised
		// before it is read.
		if (self == null) 
		{
            LuaLib.LuaLError(L, "attempt to index RootGameObject on a nil(c#) value");
		}

        lua.Translator.Push(self.RootGameObject);
        return 1;
	}

	// get_OnApplicationPauseFunc
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int get_OnApplicationPauseFunc(LuaState L)
	{
        Lua lua = Lua.Inst;        
		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		if (self == null) 
		{
            LuaLib.LuaLError(L, "attempt to index OnApplicationPauseFunc on a nil(c#) value");
		}

        lua.Translator.Push(self.OnApplicationPauseFunc);
        return 1;
	}

	// set_RootGameObject
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_RootGameObject(LuaState L)
	{
        Lua lua = Lua.Inst;        
		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// The value at index 2 goes through ToAny and an explicit cast to GameObject, so a value
		// of another type throws InvalidCastException.
		self.RootGameObject = (UnityEngine.GameObject)lua.Translator.ToAny(2);
		return 0;
	}

	// set_OnApplicationPauseFunc
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	private static int set_OnApplicationPauseFunc(LuaState L)
	{
        Lua lua = Lua.Inst;        
		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// The value at index 2 is taken as a LuaFunction and stored directly, not wrapped in a C#
		// delegate as the callbacks in the other wrappers are.
		self.OnApplicationPauseFunc = lua.Translator.ToFunction(2);
		return 0;
	}

	// Setup
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Setup(LuaState L)
	{
        Lua lua = Lua.Inst;		
		// A count of 1 is the receiver alone; Setup, Clear and the three update wrappers pass no
		// further arguments and return nothing to Lua.
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		self.Setup();		
		return 0;
	}

	// Clear
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Clear(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		self.Clear();		
		return 0;
	}

	// LoginMgr
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int LoginMgr(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// The returned LoginUtil goes back through Push, giving Lua the object whose methods
		// LoginUtilWrap exposes.
		LoginUtil o = self.LoginMgr();		
		lua.Translator.Push(o);
		return 1;
	}

	// Update
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Update(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		self.Update();		
		return 0;
	}

	// LateUpdate
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int LateUpdate(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		self.LateUpdate();		
		return 0;
	}

	// FixedUpdate
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int FixedUpdate(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// FixedUpdate is forwarded like Update and LateUpdate, so Lua must supply the factory as
		// receiver on each call.
		self.FixedUpdate();		
		return 0;
	}

	// InitLuaDicForWeb
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InitLuaDicForWeb(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// Index 2 must convert through ToAny to a Dictionary<string, byte[]>; any other type fails
		// the explicit cast with InvalidCastException.
		System.Collections.Generic.Dictionary<string, byte[]> luaDic = (System.Collections.Generic.Dictionary<string, byte[]>)lua.Translator.ToAny(2);

		self.InitLuaDicForWeb(luaDic);		
		return 0;
	}

	// GetLuaFile
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetLuaFile(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		string name = lua.Translator.GetString(2);

		byte[] o = self.GetLuaFile(name);		
		// The byte[] is cast to System.Array so that the Array overload of Push is chosen.
		lua.Translator.Push((System.Array)o);
		return 1;
	}

	// InitFilesVerDicForWeb
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InitFilesVerDicForWeb(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// The same cast rule as InitLuaDicForWeb applies, here for a Dictionary<string, string>.
		System.Collections.Generic.Dictionary<string, string> listDic = (System.Collections.Generic.Dictionary<string, string>)lua.Translator.ToAny(2);

		self.InitFilesVerDicForWeb(listDic);		
		return 0;
	}

	// GetFilesVerDic
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetFilesVerDic(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		System.Collections.Generic.Dictionary<string, string> o = self.GetFilesVerDic();		
		// The dictionary goes to Lua through PushObject, the same call New uses for the objects it
		// creates.
		lua.Translator.PushObject(o);
		return 1;
	}

	// InitPrefix
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InitPrefix(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(2);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		// GetString reads the prefix argument from index 2, which is passed unchanged to
		// InitPrefix.
		string tprefix = lua.Translator.GetString(2);

		self.InitPrefix(tprefix);		
		return 0;
	}

	// GetPrefix
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetPrefix(LuaState L)
	{
        Lua lua = Lua.Inst;		
		lua.CheckArgsCount(1);

		ManagerFactory self = lua.Translator.ToObject<ManagerFactory>(1);		
		string o = self.GetPrefix();		
		lua.Translator.Push(o);
		return 1;
	}	
}
