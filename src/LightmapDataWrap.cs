using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.LightmapData, one entry of LightmapSettings.lightmaps.
/// </summary>
public class LightmapDataWrap
{
	private static Type classType = typeof(UnityEngine.LightmapData);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateLightmapData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// System.Object is the super, so members registered on it resolve for LightmapData too.
		lua.RegistLib("UnityEngine.LightmapData", typeof(UnityEngine.LightmapData), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateLightmapData(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// Only the argument-less constructor is offered; any argument raises a Lua error.
		if (count == 0)
		{
			UnityEngine.LightmapData obj = new UnityEngine.LightmapData();
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: LightmapData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
