/// <summary>
/// Exposes PhoneTools to Lua as a library named PhoneTools, registered by Regist with no fields.
/// Each callback follows the Lua C-function convention, reading arguments through the shared
/// NorneLix.Lua.Inst translator and returning how many values it pushed.
/// </summary>
public class PhoneToolsWrap
{
	public PhoneToolsWrap()
	{
	}

	/// <summary>
	/// Pushed by GetClassType so scripts can obtain PhoneTools' System.Type.
	/// </summary>
	static System.Type classType = typeof(PhoneTools);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreatePhoneTools),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetDeviceInfo", GetDeviceInfo),
			new LuaMethod("GetOpenglEsVersion", GetOpenglEsVersion),
			new LuaMethod("GetRawFNPid", GetRawFNPid),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		lua.RegistLib("PhoneTools", typeof(PhoneTools), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute lets AOT platforms marshal this static method as a native Lua function.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreatePhoneTools(KeraLua.LuaState L)
	{
		var luaEnv = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);


		// Only the zero-argument form is accepted; any argument makes New raise a Lua error.
		if (count == 0)
		{
			PhoneTools obj = new PhoneTools();
			luaEnv.Translator.PushObject(obj);
			return 1;
		}

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: PhoneTools.New");
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetDeviceInfo(KeraLua.LuaState L)
	{
		var luaEnv = NorneLix.Lua.Inst;
		luaEnv.CheckArgsCount(1);
		// The count check runs first, so argument 1 exists before ToFunction converts it.
		NorneLix.LuaFunction _callback = luaEnv.Translator.ToFunction(1);

		PhoneTools.GetDeviceInfo(_callback);
		// Returns 0 because nothing is pushed; Lua receives no result here.
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetOpenglEsVersion(KeraLua.LuaState L)
	{
		var luaEnv = NorneLix.Lua.Inst;
		luaEnv.CheckArgsCount(0);

		int result = PhoneTools.GetOpenglEsVersion();
		luaEnv.Translator.Push(result);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetRawFNPid(KeraLua.LuaState L)
	{
		var luaEnv = NorneLix.Lua.Inst;
		luaEnv.CheckArgsCount(1);
		NorneLix.LuaFunction _callback = luaEnv.Translator.ToFunction(1);

		PhoneTools.GetRawFNPid(_callback);
		return 0;
	}
}
