/*
 * Exposes System.MulticastDelegate to Lua under "System.MulticastDelegate", with System.Delegate
 * named as its base type. Regist pairs each script-visible name with a static native callback, and
 * the field table is empty. Each callback checks the argument count, reads values by stack slot
 * through Lua.Inst's translator and forwards them to the delegate. It then pushes the result and
 * returns the number of pushed values, 0 or 1.
 */
using System;
using System.Runtime.Serialization;

using NorneLix;

using KeraLua;

using NLua;

using AOT;

public class MulticastDelegateWrap
{
	private static Type classType = typeof (MulticastDelegate);

	public static void Regist (Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod ("New", _CreateMulticastDelegate),
			new LuaMethod ("GetClassType", GetClassType),
			new LuaMethod ("GetObjectData", GetObjectData),
			new LuaMethod ("Equals", Equals),
			new LuaMethod ("GetHashCode", GetHashCode),
			new LuaMethod ("GetInvocationList", GetInvocationList),
			new LuaMethod ("__eq", Lua_Eq),
		};

		// No fields or properties are exposed, so this array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		lua.RegistLib ("System.MulticastDelegate", typeof (MulticastDelegate), methods, fields, typeof (System.Delegate));
	}


	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int _CreateMulticastDelegate (LuaState L)
	{
		LuaLib.LuaLError (L, "MulticastDelegate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int GetClassType (LuaState L)
	{
		// This pushes the Type of MulticastDelegate itself, not the runtime type of any instance.
		Lua.Inst.Translator.Push (classType);
		return 1;
	}


	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int GetObjectData (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (3);
		var obj = lua.Translator.ToObject<MulticastDelegate>(1);
		var info = (SerializationInfo)lua.Translator.ToAny (2);
		// StreamingContext is a struct, so unboxing a nil from slot 3 throws
		// NullReferenceException.
		var context = (StreamingContext)lua.Translator.ToAny (3);
		obj.GetObjectData (info, context);
		return 0;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int Equals (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (2);
		// A slot-1 value that is not a delegate becomes null, and the result is then true only if
		// the other value is also null: Equals(nil, nil) gives true, and Equals(nil, d) gives
		// false.
		var obj = lua.Translator.ToAny (1) as MulticastDelegate;
		var other = lua.Translator.ToAny (2);
		var ret = (obj != null) ? obj.Equals (other) : (other == null);
		lua.Translator.Push (ret);
		return 1;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int GetHashCode (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (1);
		var obj = lua.Translator.ToObject<MulticastDelegate> (1);
		var ret = obj.GetHashCode ();
		lua.Translator.Push (ret);
		return 1;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int GetInvocationList (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (1);
		var obj = lua.Translator.ToObject<MulticastDelegate> (1);
		// Each entry in the returned array is a single-target delegate, listed in invocation
		// order.
		var ret = obj.GetInvocationList ();
		lua.Translator.Push ((Array)ret);
		return 1;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int Lua_Eq (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (2);
		var left = lua.Translator.ToObject (1) as MulticastDelegate;
		var right = lua.Translator.ToObject (2) as MulticastDelegate;
		// MulticastDelegate's == compares by value, so two separate delegates with the same
		// targets and methods in the same order are equal. Two values that are not delegates both
		// become null and compare equal.
		var ret = (left == right);
		lua.Translator.Push (ret);
		return 1;
	}
}
