/*
 * Exposes the UnityEngine.TouchPhase enum to Lua scripts. Regist hands the two tables below to
 * RegistLib under the name "UnityEngine.TouchPhase". Each field getter pushes one enum member, and
 * the methods push the enum's Type or turn a number into a member. Every callback pushes through
 * the shared NorneLix.Lua.Inst translator and returns 1, the count of values it leaves on the Lua
 * stack.
 */
using AOT;

public class TouchPhaseWrap
{
	static LuaField[] enums = new LuaField[] {
		new LuaField("Began", get_Began, null),
		new LuaField("Moved", get_Moved, null),
		new LuaField("Stationary", get_Stationary, null),
		new LuaField("Ended", get_Ended, null),
		new LuaField("Canceled", get_Canceled, null),
	};
	
	static LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};
	
	/// <summary>
	/// The attribute lets these static methods serve as native Lua callbacks under AOT compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Began(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.TouchPhase.Began);
		return 1;
	}

	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Moved(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.TouchPhase.Moved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Stationary(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.TouchPhase.Stationary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Ended(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.TouchPhase.Ended);
		return 1;
	}

	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Canceled(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.TouchPhase.Canceled);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(UnityEngine.TouchPhase));
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int IntToEnum(KeraLua.LuaState L)
	{
        NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Argument 1 is read as a Lua number, and the int cast truncates it, so 2.9 becomes 2.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		// No range check is made, so a number such as 7 still yields a TouchPhase carrying that
		// value.
		UnityEngine.TouchPhase o = (UnityEngine.TouchPhase)arg0;
		lua.Translator.Push(o);
		return 1;
	}
	
	public static void Regist(NorneLix.Lua lua)
	{
		lua.RegistLib("UnityEngine.TouchPhase", typeof(UnityEngine.TouchPhase), methods, enums, null);
	}
}
