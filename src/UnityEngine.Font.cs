/*
 * Binds UnityEngine.Font to Lua. Regist lists the constructor, static and instance methods, an
 * __eq metamethod and seven properties, and registers them with UnityEngine.Object as the base
 * type. Four of the properties are read-only because no setter is given. Instance callbacks take
 * the font as stack slot 1, so Lua colon calls shift every C# argument up by one. Methods with
 * several C# overloads pick one by the stack count, and numbers arriving from Lua are cast to int,
 * char or FontStyle before the call.
 */
using System;
using AOT;
using NorneLix;

public class FontWrap
{
	/// <summary>
	/// Returned to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.Font);

	public static void Regist(Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateFont),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetOSInstalledFontNames", GetOSInstalledFontNames),
			new LuaMethod("CreateDynamicFontFromOSFont", CreateDynamicFontFromOSFont),
			new LuaMethod("HasCharacter", HasCharacter),
			new LuaMethod("RequestCharactersInTexture", RequestCharactersInTexture),
			new LuaMethod("GetMaxVertsForString", GetMaxVertsForString),
			new LuaMethod("GetCharacterInfo", GetCharacterInfo),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("material", get_material, set_material),
			new LuaField("fontNames", get_fontNames, set_fontNames),
			new LuaField("characterInfo", get_characterInfo, set_characterInfo),
			new LuaField("dynamic", get_dynamic, null),
			new LuaField("ascent", get_ascent, null),
			new LuaField("lineHeight", get_lineHeight, null),
			new LuaField("fontSize", get_fontSize, null),
		};

		lua.RegistLib("UnityEngine.Font", typeof(UnityEngine.Font), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateFont(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);

		// Zero arguments call the parameterless constructor, and one argument is taken as the font
		// name; any other count raises a Lua error.
		if (count == 0)
		{
			UnityEngine.Font obj = new UnityEngine.Font();
			// The upcast binds Push to its UnityEngine.Object overload.
			lua.Translator.Push((UnityEngine.Object)obj);
			return 1;
		}
		else if (count == 1)
		{
			string name = lua.Translator.GetString(1);
			UnityEngine.Font obj = new UnityEngine.Font(name);
			lua.Translator.Push((UnityEngine.Object)obj);
			return 1;
		}
		else
		{
			// Two or more arguments end here.
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: Font.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(FontWrap.classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_material(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		// A null receiver is reported as a Lua error that names the property being read.
		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index material on a nil(c#) value");
		}

		// The material is pushed through the UnityEngine.Object overload, as the constructor's
		// result is.
		lua.Translator.Push((UnityEngine.Object)obj.material);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_fontNames(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index fontNames on a nil(c#) value");
		}

		// The Array cast picks Push's array overload for the string[] of names.
		lua.Translator.Push((Array)obj.fontNames);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_characterInfo(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index characterInfo on a nil(c#) value");
		}

		// Same array handling as fontNames, applied to the CharacterInfo entries.
		lua.Translator.Push((Array)obj.characterInfo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_dynamic(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index dynamic on a nil(c#) value");
		}

		// Plain bool and int properties are pushed without any cast.
		lua.Translator.Push(obj.dynamic);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_ascent(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index ascent on a nil(c#) value");
		}

		lua.Translator.Push(obj.ascent);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_lineHeight(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index lineHeight on a nil(c#) value");
		}

		lua.Translator.Push(obj.lineHeight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_fontSize(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;

		if (obj == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index fontSize on a nil(c#) value");
		}

		lua.Translator.Push(obj.fontSize);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int set_material(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Setters take the font in slot 1 and the new value in slot 2; a value that is not a
		// Material makes this cast throw InvalidCastException.
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
		obj.material = (UnityEngine.Material)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int set_fontNames(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
		// ToArray converts the Lua value in slot 2 to a string[] before the assignment.
		obj.fontNames = lua.Translator.ToArray<string>(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int set_characterInfo(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.Font obj = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
		// Same conversion as fontNames, producing CharacterInfo elements.
		obj.characterInfo = lua.Translator.ToArray<UnityEngine.CharacterInfo>(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetOSInstalledFontNames(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Static, so no font is passed and the stack must be empty.
		lua.CheckArgsCount(0);
		string[] ret = UnityEngine.Font.GetOSInstalledFontNames();
		lua.Translator.Push((Array)ret);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int CreateDynamicFontFromOSFont(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		Lua lua = Lua.Inst;

		// The string[] overload is tried before the single-name one. Both need exactly two values,
		// and the second is truncated to int, so 12.9 becomes 12.
		if (count == 2 && lua.Translator.CheckTypes(1, typeof(string[]), typeof(int)))
		{
			string[] arg0 = lua.Translator.ToArray<string>(1);
			// The size is read straight from the raw Lua stack here, not through the Translator.
			int arg1 = (int)NLua.LuaLib.LuaToNumber(L, 2);
			UnityEngine.Font obj = UnityEngine.Font.CreateDynamicFontFromOSFont(arg0, arg1);
			lua.Translator.Push((UnityEngine.Object)obj);
			return 1;
		}
		else if (count == 2 && lua.Translator.CheckTypes(1, typeof(string), typeof(int)))
		{
			string arg0 = lua.Translator.GetString(1);
			int arg1 = (int)NLua.LuaLib.LuaToNumber(L, 2);
			UnityEngine.Font obj = UnityEngine.Font.CreateDynamicFontFromOSFont(arg0, arg1);
			lua.Translator.Push((UnityEngine.Object)obj);
			return 1;
		}

		// Reached when the count is not two or neither overload's types match.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Font.CreateDynamicFontFromOSFont");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int HasCharacter(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
		// The character arrives as a numeric code, not as a string; 65 becomes 'A'.
		char c = (char)(ushort)lua.Translator.ToNumber(2);
		bool o = thisFont.HasCharacter(c);
		lua.Translator.Push(o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int RequestCharactersInTexture(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		Lua lua = Lua.Inst;

		// Counts include the font in slot 1: two values pass only the text, three add the size,
		// and four add the size and a style.
		if (count == 2)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			string arg0 = lua.Translator.GetString(2);
			thisFont.RequestCharactersInTexture(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			thisFont.RequestCharactersInTexture(arg0, arg1);
			return 0;
		}
		if (count == 4)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			// Any integer is accepted here, since C# enum casts do not check that the value names
			// a member.
			UnityEngine.FontStyle arg2 = (UnityEngine.FontStyle)(int)lua.Translator.ToNumber(4);
			thisFont.RequestCharactersInTexture(arg0, arg1, arg2);
			return 0;
		}

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Font.RequestCharactersInTexture");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetMaxVertsForString(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Static, so only the string is expected and no font is read.
		lua.CheckArgsCount(1);
		string str = lua.Translator.GetString(1);
		int o = UnityEngine.Font.GetMaxVertsForString(str);
		lua.Translator.Push(o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetCharacterInfo(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		Lua lua = Lua.Inst;

		// Slot 3 lines up with the out parameter and is not read, so callers pass a placeholder
		// there. For example, font:GetCharacterInfo(ch, nil, 16) gives a count of four and a size
		// of 16.
		if (count == 3)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			char ch = (char)(ushort)lua.Translator.ToNumber(2);
			UnityEngine.CharacterInfo characterInfo;
			bool o = thisFont.GetCharacterInfo(ch, out characterInfo);
			lua.Translator.Push(o);
			lua.Translator.PushValue(characterInfo);
			// Two results go back to Lua: whether the character was found, then the CharacterInfo
			// filled in by the out parameter.
			return 2;
		}
		else if (count == 4)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			char ch = (char)(ushort)lua.Translator.ToNumber(2);
			UnityEngine.CharacterInfo characterInfo;
			int size = (int)lua.Translator.ToNumber(4);
			bool o = thisFont.GetCharacterInfo(ch, out characterInfo, size);
			lua.Translator.Push(o);
			lua.Translator.PushValue(characterInfo);
			return 2;
		}
		if (count == 5)
		{
			UnityEngine.Font thisFont = lua.Translator.ToObject<UnityEngine.Font>(1) as UnityEngine.Font;
			char ch = (char)(ushort)lua.Translator.ToNumber(2);
			UnityEngine.CharacterInfo characterInfo;
			int size = (int)lua.Translator.ToNumber(4);
			// With five values, slot 5 supplies the FontStyle, cast from an integer as in
			// RequestCharactersInTexture.
			UnityEngine.FontStyle style = (UnityEngine.FontStyle)(int)lua.Translator.ToNumber(5);
			bool o = thisFont.GetCharacterInfo(ch, out characterInfo, size, style);
			lua.Translator.Push(o);
			lua.Translator.PushValue(characterInfo);
			return 2;
		}

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Font.GetCharacterInfo");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// Anything that is not a UnityEngine.Object becomes null here. UnityEngine.Object's ==
		// treats a destroyed object as equal to null, so a destroyed font compares equal to a
		// non-Unity argument.
		UnityEngine.Object un1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object un2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = (un1 == un2);
		lua.Translator.Push(o);
		return 1;
	}
}
