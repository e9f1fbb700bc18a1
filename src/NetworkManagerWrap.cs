/// <summary>
/// Exposes NetworkManager to Lua as the library "NetworkManager" by handing a table of native
/// callbacks and one field getter to RegistLib. Each callback fetches the shared interpreter
/// through NorneLix.Lua.Inst and reads its arguments from the Lua stack, with slot 1 holding the
/// NetworkManager receiver. It then forwards the call to the matching NetworkManager method and
/// returns how many values it pushed back for Lua to receive. The wrapper itself keeps no state
/// beyond the cached classType, so any required call order belongs to NetworkManager.
/// </summary>
public class NetworkManagerWrap
{
	public NetworkManagerWrap()
	{
	}

	/// <summary>
	/// Cached once and pushed by GetClassType, so Lua receives the System.Type of NetworkManager.
	/// </summary>
	private static System.Type classType = typeof(NetworkManager);

	/// <summary>
	/// Registers the Lua names listed below; Lua code can only reach these members by those names
	/// after this runs on the interpreter. Instance is given no setter.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNetworkManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("InitProtocol", InitProtocol),
			new LuaMethod("SetCb", SetCb),
			new LuaMethod("NewClient", NewClient),
			new LuaMethod("Send", Send),
			new LuaMethod("Close", Close),
			new LuaMethod("Update", Update),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		lua.RegistLib("NetworkManager", typeof(NetworkManager), methods, fields, typeof(object));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateNetworkManager(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// LuaGetTop gives the number of arguments on the stack, so New accepts only zero
		// arguments, and any argument at all makes it raise the error below.
		int count = NLua.LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			NetworkManager obj = new NetworkManager();
			lua.Translator.PushObject(obj);
			// Returns 1 because exactly one value, the new object, was pushed as the result.
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: NetworkManager.New");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Instance(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Pushes the static NetworkManager.Instance rather than creating a new object, so repeated
		// reads yield that same shared value.
		lua.Translator.PushObject(NetworkManager.Instance);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int InitProtocol(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		// Slot 2 is read as a string and passed unchanged to InitProtocol.
		System.String json = lua.Translator.GetString(2);
		obj.InitProtocol(json);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetCb(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		// ToFunction turns the Lua function in slot 2 into a LuaFunction handle, which is then
		// handed to SetCb.
		NorneLix.LuaFunction cb = lua.Translator.ToFunction(2);
		obj.SetCb(cb);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int NewClient(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Lua must pass the receiver, then ip, port, backup ip and backup port in that order.
		lua.CheckArgsCount(5);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		System.String ip = lua.Translator.GetString(2);
		// The casts drop any fraction, so 8080.9 becomes 8080.
		System.Int32 port = (int)lua.Translator.ToNumber(3);
		System.String ip_backup = lua.Translator.GetString(4);
		System.Int32 port_backup = (int)lua.Translator.ToNumber(5);
		int __cl_gen_ret = obj.NewClient(ip, port, ip_backup, port_backup);
		// The integer returned by NewClient becomes the single Lua return value.
		lua.Translator.Push(__cl_gen_ret);
		return 1;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Send(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		// Slot 2 is an integer id, slot 3 a name string and slot 4 a Lua table, all passed on to
		// Send.
		System.Int32 id = (int)lua.Translator.ToNumber(2);
		System.String name = lua.Translator.GetString(3);
		NorneLix.LuaTable msg = lua.Translator.ToTable(4);
		obj.Send(id, name, msg);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Close(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		// Like Send, the id is cast from the Lua number, so any fraction is dropped.
		System.Int32 id = (int)lua.Translator.ToNumber(2);
		obj.Close(id);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Update(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Update takes only the receiver, so a call with any extra argument fails the count check.
		lua.CheckArgsCount(1);

		NetworkManager obj = lua.Translator.ToObject<NetworkManager>(1);
		obj.Update();
		return 0;
	}
}
