/*
 * Exposes AppConst to Lua scripts as a library named "AppConst": Regist builds tables of callable
 * methods and read-only fields and passes them to RegistLib with object as the base type. Every
 * callback pushes its result through the Translator of the shared Lua.Inst instead of using the
 * state it is handed, then returns how many values it pushed. The field getters read AppConst's
 * statics each time they run, so scripts see the current values. Regist has to run on an
 * interpreter before any script there can use the AppConst table.
 */
using System;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;
using AOT;

public class AppConstWrap
{
	public AppConstWrap()
	{
	}

	/// <summary>
	/// Cached once, so GetClassType hands Lua the same Type object on every call.
	/// </summary>
	static Type classType = typeof(AppConst);

	static public void Regist(Lua lua)
	{
		// Each entry pairs the name scripts call with the callback that serves it, e.g.
		// AppConst.GetMainABManifestName() in Lua reaches the GetMainABManifestName method below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAppConst),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetMainABManifestName", GetMainABManifestName),
		};

		// Each field gets a getter and null in the setter slot, so scripts are given no setter
		// callback for these names.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("UsePbc", get_UsePbc, null),
			new LuaField("UseLpeg", get_UseLpeg, null),
			new LuaField("UsePbLua", get_UsePbLua, null),
			new LuaField("UseCJson", get_UseCJson, null),
			new LuaField("UseSproto", get_UseSproto, null),
			new LuaField("LuaEncode", get_LuaEncode, null),
			new LuaField("HotUpdateLuaEncode", get_HotUpdateLuaEncode, null),
			new LuaField("Lua_ab_name", get_Lua_ab_name, null),
			new LuaField("UseHotUpdate", get_UseHotUpdate, null),
			new LuaField("AppName", get_AppName, null),
			new LuaField("AssetDirname", get_AssetDirname, null),
			new LuaField("ExtName", get_ExtName, null),
			new LuaField("MainABManifestName_Android", get_MainABManifestName_Android, null),
			new LuaField("MainABManifestName_IOS", get_MainABManifestName_IOS, null),
			new LuaField("MainABManifestName_Win", get_MainABManifestName_Win, null),
			new LuaField("MainABManifestName_WebPlayer", get_MainABManifestName_WebPlayer, null),
		};

		lua.RegistLib("AppConst", typeof(AppConst), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes, which
	/// ahead-of-time builds need in order to produce a native entry point for it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int _CreateAppConst(LuaState L)
	{
		// Objects are pushed through the shared Lua.Inst, not through L, so this assumes L belongs
		// to that same instance.
		Lua tolua = Lua.Inst;
		// count is the number of arguments on the Lua stack: AppConst.New() gives 0, so a new
		// object is pushed and 1 is returned, while AppConst.New(5) gives 1 and raises a Lua
		// error.
		int count = LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			AppConst obj = new AppConst();
			tolua.Translator.PushObject(obj);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: AppConst.New");
		}
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua tolua = Lua.Inst;
		tolua.Translator.Push(classType);
		return 1;
	}

	/// <summary>
	/// Like every getter here, this ignores any stack arguments and returns 1 because it pushes
	/// exactly one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UsePbc(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UsePbc);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UseLpeg(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UseLpeg);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UsePbLua(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UsePbLua);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UseCJson(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UseCJson);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UseSproto(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UseSproto);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_LuaEncode(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.LuaEncode);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_HotUpdateLuaEncode(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.HotUpdateLuaEncode);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_Lua_ab_name(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.Lua_ab_name);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_UseHotUpdate(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.UseHotUpdate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_AppName(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.AppName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_AssetDirname(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.AssetDirname);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_ExtName(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.ExtName);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_MainABManifestName_Android(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.MainABManifestName_Android);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_MainABManifestName_IOS(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.MainABManifestName_IOS);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_MainABManifestName_Win(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.MainABManifestName_Win);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int get_MainABManifestName_WebPlayer(LuaState L)
	{
		Lua tlua = Lua.Inst;
		tlua.Translator.Push(AppConst.MainABManifestName_WebPlayer);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int GetMainABManifestName(LuaState L)
	{
		Lua tlua = Lua.Inst;
		// Rejects calls that pass arguments before AppConst is touched; the platform-specific name
		// is chosen inside AppConst.GetMainABManifestName.
		tlua.CheckArgsCount(0);
		string o = AppConst.GetMainABManifestName();
		tlua.Translator.Push(o);
		return 1;
	}
}
