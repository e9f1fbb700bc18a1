/// <summary>
/// Exposes NetworkMessage to Lua as "NetworkMessage", with a constructor, GetClassType, and three
/// readable and writable fields named Message, ErrorCode and Name. New needs exactly three
/// arguments: a name string, a data table and a numeric code. Each getter and setter takes the
/// NetworkMessage from stack slot 1 and raises a Lua error naming the field when that slot does not
/// convert to one. It then reads the field, or writes it using the value in slot 2.
/// </summary>
public class NetworkMessageWrap
{
	public NetworkMessageWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	private static System.Type classType = typeof(NetworkMessage);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNetworkMessage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Message", get_Message, set_Message),
			new LuaField("ErrorCode", get_ErrorCode, set_ErrorCode),
			new LuaField("Name", get_Name, set_Name),
		};

		lua.RegistLib("NetworkMessage", typeof(NetworkMessage), methods, fields, typeof(object));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateNetworkMessage(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Counts the Lua arguments, so New accepts only the three-argument form and raises the
		// error below for any other count.
		int count = NLua.LuaLib.LuaGetTop(L);

		if (count == 3)
		{
			System.String name = lua.Translator.GetString(1);
			NorneLix.LuaTable data = lua.Translator.ToTable(2);
			// The cast to ushort drops any fraction, so 404.6 becomes 404.
			System.UInt16 code = (ushort)lua.Translator.ToNumber(3);
			NetworkMessage obj = new NetworkMessage(name, data, code);
			lua.Translator.PushObject(obj);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: NetworkMessage.New");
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
	static int get_Message(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Slot 1 is the object being indexed; a nil or non-NetworkMessage value converts to null.
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaTypes lt = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index Message on a nil(c#) value");
		}
		// Message is pushed through PushVarObject, while ErrorCode and Name use Push.
		lua.Translator.PushVarObject(obj.Message);
		return 1;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_ErrorCode(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaTypes lt = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index ErrorCode on a nil(c#) value");
		}
		lua.Translator.Push(obj.ErrorCode);
		return 1;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Name(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaTypes lt = NLua.LuaLib.LuaType(L, 1);
			NLua.LuaLib.LuaLError(L, "attempt to index Name on a nil(c#) value");
		}
		// Returns the Name field as the single result.
		lua.Translator.Push(obj.Name);
		return 1;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Message(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index Message on a nil(c#) value");
		}
		// The new Message value is read from slot 2 as a table.
		obj.Message = lua.Translator.ToTable(2);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_ErrorCode(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index ErrorCode on a nil(c#) value");
		}
		// Applies the same ushort cast as New, so 12.9 is stored as 12.
		obj.ErrorCode = (ushort)lua.Translator.ToNumber(2);
		return 0;
	}


	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Name(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		NetworkMessage obj = lua.Translator.ToObject<NetworkMessage>(1);

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index Name on a nil(c#) value");
		}
		// Name is read with ToString here, whereas the constructor reads its name with GetString.
		obj.Name = lua.Translator.ToString(2);
		return 0;
	}
}
