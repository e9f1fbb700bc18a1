/// <summary>
/// Exposes WWWLoader's static loading calls and its instance field to Lua under the name
/// "WWWLoader", registered with MonoBehaviour as the final type argument. The callbacks follow one
/// pattern: read arguments from stack slots through the shared Translator, call WWWLoader, then
/// return the number of values pushed. LoadAsync and LoadAndSave take a Lua function as their last
/// argument, and an __eq entry supplies equality for Lua's == operator.
/// </summary>
public class WWWLoaderWrap
{
	public WWWLoaderWrap()
	{
	}

	static System.Type classType = typeof(WWWLoader);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateWWWLoader), 
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("StopAllLoader", StopAllLoader),
			new LuaMethod("LoadAsync", LoadAsync),
			new LuaMethod("LoadAndSave", LoadAndSave),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("instance", get_instance, set_instance),
		};

		lua.RegistLib("WWWLoader", typeof(WWWLoader), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateWWWLoader(KeraLua.LuaState L)
	{
		// New always raises a Lua error, so Lua code cannot construct a WWWLoader and can reach
		// one only through the instance field.
		NLua.LuaLib.LuaLError(L, "WWWLoader class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_instance(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(WWWLoader.instance);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_instance(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The value in slot 2 is cast explicitly to WWWLoader, so a Lua value of any other type
		// throws InvalidCastException here.
		WWWLoader.instance = (WWWLoader)lua.Translator.ToAny(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int StopAllLoader(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		WWWLoader.StopAllLoader();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAsync(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.String arg0 = lua.Translator.GetString(1);
		// The callback from slot 2 is converted to a LuaFunction and passed with the URL string
		// from slot 1. Nothing is pushed, so Lua gets no return value from this call.
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(2);
		WWWLoader.LoadAsync(arg0, arg1);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int LoadAndSave(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.String arg0 = lua.Translator.GetString(1);
		System.String arg1 = lua.Translator.GetString(2);
		NorneLix.LuaFunction arg2 = lua.Translator.ToFunction(3);
		WWWLoader.LoadAndSave(arg0, arg1, arg2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// A value that is not a UnityEngine.Object becomes null through the as cast. The
		// comparison uses Unity's overloaded ==, which also treats a destroyed object as equal to
		// null. For example, comparing a loader with itself pushes true.
		UnityEngine.Object o1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object o2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = o1 == o2;
		lua.Translator.Push(o);
		return 1;
	}
}
