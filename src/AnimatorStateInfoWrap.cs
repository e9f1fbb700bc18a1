/*
 * Exposes the UnityEngine.AnimatorStateInfo struct to Lua. Regist binds a constructor, a
 * class-type query, the IsName and IsTag checks and eight getter-only properties. Each callback
 * takes the struct from Lua stack slot 1 through the shared NorneLix.Lua.Inst translator, reads
 * one property or calls one method on it, and pushes the result back. RegistLib receives no base
 * type for this library.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using UnityEngine;

public class AnimatorStateInfoWrap
{
	private static Type classType = typeof(UnityEngine.AnimatorStateInfo);
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("New", _CreateAnimatorStateInfo),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("IsName", IsName),
			new LuaMethod("IsTag", IsTag),
		};
		// Every field passes null as its setter, so Lua is given getters only for these eight
		// properties.
		LuaField[] fields = new LuaField[]{
			new LuaField("fullPathHash", get_fullPathHash, null),
			new LuaField("shortNameHash", get_shortNameHash, null),
			new LuaField("normalizedTime", get_normalizedTime, null),
			new LuaField("length", get_length, null),
			new LuaField("speed", get_speed, null),
			new LuaField("speedMultiplier", get_speedMultiplier, null),
			new LuaField("tagHash", get_tagHash, null),
			new LuaField("loop", get_loop, null),
		};
		// The last argument is null because no base type is registered for this struct.
		lua.RegistLib("UnityEngine.AnimatorStateInfo", typeof(UnityEngine.AnimatorStateInfo), methods, fields, null);
	}
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateAnimatorStateInfo(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // New takes no arguments. The pushed struct is the default value, with every field zero or
        // false.
        lua.CheckArgsCount(0);
		var obj = new UnityEngine.AnimatorStateInfo();
		// The struct is pushed with PushValue, whereas the class wrappers use Push.
		lua.Translator.PushValue(obj);
		return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_fullPathHash(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Assigning the struct to a local makes a copy, so each getter reads the values held in
		// the converted argument at the time of that call.
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.fullPathHash);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_shortNameHash(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.shortNameHash);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_normalizedTime(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		// Pushed as Unity reports it: the integer part counts completed loops and the fraction is
		// progress within the current one. So 2.5 means halfway through the third pass.
		lua.Translator.Push(obj.normalizedTime);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_length(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.length);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_speed(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.speed);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_speedMultiplier(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.speedMultiplier);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_tagHash(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		lua.Translator.Push(obj.tagHash);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_loop(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
		// Pushed as a boolean.
		lua.Translator.Push(obj.loop);
        return 1;
    }
	
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IsName(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Expects the struct in slot 1 and the name string in slot 2.
        lua.CheckArgsCount(2);
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
        string _name=lua.Translator.GetString(2);
        // Delegates to Unity's IsName, which tests the string against the state this info
        // describes.
        bool o = obj.IsName( _name);
        lua.Translator.Push(o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IsTag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Expects the struct in slot 1 and the tag string in slot 2.
        lua.CheckArgsCount(2);
		UnityEngine.AnimatorStateInfo obj=lua.Translator.ToObject<UnityEngine.AnimatorStateInfo>(1);
        string _tag=lua.Translator.GetString(2);
        // Same pattern as IsName, but tests the state's tag instead.
        bool o = obj.IsTag( _tag);
        lua.Translator.Push(o);
		return 1;
	}
	
}
