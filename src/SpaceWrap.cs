/*
 * Exposes Unity's Space enum to Lua as "UnityEngine.Space". Regist hands two constant getters and
 * two helper functions to RegistLib, and each callback pushes one value through Lua.Inst's
 * translator and returns 1, the count of results left on the Lua stack.
 */
using NorneLix;
using UnityEngine;

public class SpaceWrap
{
	/// <summary>
	/// Each constant is registered as a read-only field: its getter pushes the enum value and its
	/// setter slot is null.
	/// </summary>
	private static LuaField[] enums = new LuaField[]
	{
		new LuaField("World", new KeraLua.LuaNativeFunction(SpaceWrap.get_World), null),
		new LuaField("Self", new KeraLua.LuaNativeFunction(SpaceWrap.get_Self), null)
	};

	private static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod("GetClassType", new KeraLua.LuaNativeFunction(SpaceWrap.GetClassType)),
		new LuaMethod("IntToEnum", new KeraLua.LuaNativeFunction(SpaceWrap.IntToEnum))
	};

	public static void Regist(Lua lua)
	{
		lua.RegistLib("UnityEngine.Space", typeof(Space), SpaceWrap.methods, SpaceWrap.enums, null);
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_World(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.Translator.Push(Space.World);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_Self(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.Translator.Push(Space.Self);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.Translator.Push(typeof(Space));
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int IntToEnum(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		// The Lua number is truncated toward zero, so 1.9 becomes 1 (Self); no range check
		// follows, so any integer is cast.
		int value = (int)NLua.LuaLib.LuaToNumber(L, 1);
		Space enumObject = (Space)value;
		inst.Translator.Push(enumObject);
		return 1;
	}
}
