/*
 * Lets Lua scripts create UnityEngine.CharacterInfo values and read or write eight of its fields.
 * Regist hands the Lua instance a table of two methods and a table of getter/setter pairs, and
 * passes no super, so member lookup for this class ends here. Every accessor is a native callback
 * that fetches the shared Lua.Inst and reads the struct from stack slot 1; setters read the new
 * value from slot 2. CharacterInfo is a value type, so each callback works on a copy, and a
 * setter's change reaches the script only through the value written back into slot 1.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;

/// <summary>
/// Exposes UnityEngine.CharacterInfo, the value Font.GetCharacterInfo answers with, to Lua as the
/// FightLand LandBorder wrap exposes its struct: New, GetClassType and its fields.
/// </summary>
public class UnityEngine_CharacterInfoWrap {
	/// <summary>
	/// Every member is static, so an instance of the wrap carries no state.
	/// </summary>
	public UnityEngine_CharacterInfoWrap()
	{
	}

	/// <summary>
	/// The Type object that GetClassType hands to scripts.
	/// </summary>
	static Type classType = typeof(UnityEngine.CharacterInfo);

	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateUnityEngine_CharacterInfo),
		new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a script-visible field name with the getter and setter below; a name
		// missing here is not reachable from Lua even if the struct has it.
		LuaField[] fields = new LuaField[]{
		new LuaField("index", get_index, set_index),
		new LuaField("size", get_size, set_size),
		new LuaField("style", get_style, set_style),
		new LuaField("advance", get_advance, set_advance),
		new LuaField("minX", get_minX, set_minX),
		new LuaField("maxX", get_maxX, set_maxX),
		new LuaField("minY", get_minY, set_minY),
		new LuaField("maxY", get_maxY, set_maxY),
		};

		// A null super makes CharacterInfo a root class in Lua, like System.Object, so it inherits
		// no members from other wraps.
		lua.RegistLib("UnityEngine.CharacterInfo", typeof(UnityEngine.CharacterInfo), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_CharacterInfo(LuaState L){
		// New checks the argument count against zero before building the value.
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		// Pushes a default CharacterInfo, whose numeric fields all start at zero, through
		// PushValue.
		lua.Translator.PushValue(new UnityEngine.CharacterInfo());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_index(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		// The generic ToObject reads slot 1 as a CharacterInfo; the getter only reads, so working
		// on a copy loses nothing.
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.index);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_size(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_style(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.style);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_advance(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.advance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minX(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.minX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxX(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.maxX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minY(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.minY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxY(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo obj = lua.Translator.ToObject<UnityEngine.CharacterInfo>(1);
		lua.Translator.Push(obj.maxY);
		return 1;
	}

	// Each setter edits a copy of the struct and writes it back into stack slot 1.
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_index(LuaState L) {
		// The cast unboxes the object in slot 1, so a value of another type there makes the cast
		// throw rather than set anything.
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		// The script number is truncated toward zero, so 3.7 stores 3 and -1.5 stores -1.
		structObj.index = (int)lua.Translator.ToNumber(2);
		// Without this write-back only the local copy would change and the script's value would
		// keep its old field.
		lua.Translator.SetValue(1, (object)structObj);
		// A setter returns no values to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_size(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.size = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_style(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		// The number goes through int to the FontStyle enum with no range check, so 1 stores the
		// member whose value is 1 and an int outside the named members is stored as it is.
		structObj.style = (UnityEngine.FontStyle)(int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_advance(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.advance = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minX(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.minX = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxX(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.maxX = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minY(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.minY = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxY(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		UnityEngine.CharacterInfo structObj = (UnityEngine.CharacterInfo)lua.Translator.ToObject(1);
		structObj.maxY = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}
}
