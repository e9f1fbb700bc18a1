using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers the UnityEngine.BlendWeights enum type as a root class.
/// </summary>
public class BlendWeightsWrap
{
	private static Type classType = typeof(UnityEngine.BlendWeights);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBlendWeights),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No super: this is a root class in Lua.
		lua.RegistLib("UnityEngine.BlendWeights", typeof(UnityEngine.BlendWeights), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateBlendWeights(LuaState L)
	{
		// BlendWeights is an enum; its values come from the translator, so New raises a Lua
		// error.
		LuaLib.LuaLError(L, "UnityEngine.BlendWeights class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
