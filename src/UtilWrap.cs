/// <summary>
/// Exposes the static path and search-path helpers of Util to Lua as a library named "Util". Regist
/// builds a table of native callbacks and a table of field accessors and hands both to RegistLib.
/// Each callback fetches the shared NorneLix.Lua.Inst instance, reads its arguments from Lua stack
/// slots starting at 1 through the Translator, calls the matching Util member and pushes any result
/// back. The integer a callback returns is the number of values it pushed: 1 when there is a result
/// and 0 when there is none.
/// </summary>
public class UtilWrap
{
	public UtilWrap()
	{
	}

	/// <summary>
	/// Type object that GetClassType pushes, unchanged, on every call.
	/// </summary>
	static System.Type classType = typeof(Util);

	public static void Regist(NorneLix.Lua lua)
	{
		// Lua code must use these exact names, including the lowercase resetSearchPath, because
		// the strings, not the C# method names, are what get registered.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUtil), 
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("LuaPath", LuaPath),
			new LuaMethod("JsonPath", JsonPath),
			new LuaMethod("ClearMemory", ClearMemory),
			new LuaMethod("AppContentPath", AppContentPath),
			new LuaMethod("PathSeparator", PathSeparator),
			new LuaMethod("AssetsPath", AssetsPath),
			new LuaMethod("SearchPath", SearchPath),
			new LuaMethod("AddSearchPath", AddSearchPath),
			new LuaMethod("RemoveSearchPath", RemoveSearchPath),
			new LuaMethod("resetSearchPath", resetSearchPath),
			new LuaMethod("Recursive", Recursive),
			new LuaMethod("GetFileTrueName", GetFileTrueName),
		};

		// Only luaDirName gets a setter callback; DataPath and HotUpdatePath pass null in the
		// setter position.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaDirName", get_luaDirName, set_luaDirName),
			new LuaField("DataPath", get_DataPath, null),
			new LuaField("HotUpdatePath", get_HotUpdatePath, null),
		};

		lua.RegistLib("Util", typeof(Util), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method, which is required under
	/// ahead-of-time compilation, where a managed delegate cannot otherwise be turned into a native
	/// function pointer.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUtil(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);

		// New accepts only a zero-argument call. For example, Util.New() finds a stack top of 0,
		// pushes one new Util and returns 1, while Util.New(x) finds a top of 1 and falls through
		// to the error.
		if (count == 0)
		{
			Util obj = new Util();
			lua.Translator.PushObject(obj);
			return 1;
		}

		// LuaLError raises a Lua error with this message; the return 0 that follows reports no
		// results.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Util.New");
		return 0;      
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_luaDirName(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(Util.luaDirName);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_DataPath(KeraLua.LuaState L)
    {
	    NorneLix.Lua lua = NorneLix.Lua.Inst;
	    lua.Translator.Push(Util.DataPath);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_HotUpdatePath(KeraLua.LuaState L)
    {
	    NorneLix.Lua lua = NorneLix.Lua.Inst;
	    lua.Translator.Push(Util.HotUpdatePath);
        return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_luaDirName(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The new value is read from slot 2, not slot 1, so the setter takes the second argument
		// of its call. It is converted with ToString and stored in the static Util.luaDirName.
		Util.luaDirName = lua.Translator.ToString(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LuaPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The argument count is checked before slot 1 is read. Every method below repeats this
		// check-then-read pattern with a count of 0 or 1.
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		System.String o = Util.LuaPath(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int JsonPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		System.String o = Util.JsonPath(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int ClearMemory(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		Util.ClearMemory();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int AppContentPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		System.String o = Util.AppContentPath();
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int PathSeparator(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		System.String o = Util.PathSeparator();
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int AssetsPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		System.String o = Util.AssetsPath(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SearchPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		System.String o = Util.SearchPath(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int AddSearchPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		Util.AddSearchPath(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int RemoveSearchPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		Util.RemoveSearchPath(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int resetSearchPath(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		Util.resetSearchPath();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Recursive(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		  System.Collections.Generic.List<System.String> o = Util.Recursive(arg0);
		// The List result is pushed with PushObject, as the object from New is, rather than with
		// the Push used for the string results.
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetFileTrueName(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.String arg0 = lua.Translator.GetString(1);
		System.String o = Util.GetFileTrueName(arg0);
		lua.Translator.Push(o);
		return 1;
	}
}
