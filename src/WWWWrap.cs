using System;
using NorneLix;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;

/// <summary>
/// Registers UnityEngine.WWW. New starts a request: a url alone downloads it, a url and a WWWForm
/// posts the form. error, text and bytes read what came back.
/// </summary>
public class WWWWrap
{
	private static Type classType = typeof(UnityEngine.WWW);

	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateWWW),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("error", get_error, null),
			new LuaField("text", get_text, null),
			new LuaField("bytes", get_bytes, null),
		};

		// System.Object is the super, so members registered on it resolve for WWW too.
		lua.RegistLib("UnityEngine.WWW", typeof(UnityEngine.WWW), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateWWW(LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = LuaLib.LuaGetTop(L);

		// A single url is a GET request.
		if (count == 1)
		{
			UnityEngine.WWW obj = new UnityEngine.WWW(lua.Translator.ToString(1));
			lua.Translator.PushObject(obj);
			return 1;
		}
		// A url and a WWWForm is a POST of that form.
		if (count == 2)
		{
			UnityEngine.WWW obj = new UnityEngine.WWW(lua.Translator.ToString(1), lua.Translator.ToObject<UnityEngine.WWWForm>(2));
			lua.Translator.PushObject(obj);
			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: WWW.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_error(LuaState L)
	{
		UnityEngine.WWW obj = Lua.Inst.Translator.ToObject<UnityEngine.WWW>(1);

		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index error on a nil(c#) value");
		}

		Lua.Inst.Translator.Push(obj.error);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_text(LuaState L)
	{
		UnityEngine.WWW obj = Lua.Inst.Translator.ToObject<UnityEngine.WWW>(1);

		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index text on a nil(c#) value");
		}

		Lua.Inst.Translator.Push(obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bytes(LuaState L)
	{
		UnityEngine.WWW obj = Lua.Inst.Translator.ToObject<UnityEngine.WWW>(1);

		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index bytes on a nil(c#) value");
		}

		// Pushed as a C# array (SystemArray), not converted to a Lua string.
		Lua.Inst.Translator.Push((System.Array)obj.bytes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
