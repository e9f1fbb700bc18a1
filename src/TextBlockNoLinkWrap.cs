/*
 * Binds TextBlockNoLink to Lua with Game.TextEngine.TextBlock as its base type. It offers a
 * three-argument constructor, a type lookup and two static pattern fields. Lua reads these fields
 * as strings and writes them back through Game_TextEngine_TextBlockWrap.ToRegex.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;
using NLua;

public class TextBlockNoLinkWrap
{

    private static Type classType = typeof(TextBlockNoLink);
    public static void Regist(Lua lua)
    {
                LuaMethod[] methods = new LuaMethod[]
                {
                    new LuaMethod("New", _CreateTextBlockNoLink),
                    new LuaMethod("GetClassType", GetClassType),
				};

                LuaField[] fields = new LuaField[]
                {
                    new LuaField("GRAPHIC_PATTERN", get_GRAPHIC_PATTERN, set_GRAPHIC_PATTERN),
                    new LuaField("EMOJI_PATTERN", get_EMOJI_PATTERN, set_EMOJI_PATTERN),
                };

        lua.RegistLib("TextBlockNoLink", typeof(TextBlockNoLink), methods, fields, typeof(Game.TextEngine.TextBlock));
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateTextBlockNoLink(LuaState L)
    {
        Lua lua = Lua.Inst;
        int count = LuaLib.LuaGetTop(L);
		// Only exactly three arguments construct an object: a number for the maximum line width, a
		// FontData and a color, as in New(300, fontData, color). ToAny's result is cast directly,
		// so a value of the wrong type at index 2 throws InvalidCastException.
		if(count == 3)
		{
			float _maxLineWidth = (float)lua.Translator.ToNumber(1);
			UnityEngine.UI.FontData _fontData = (UnityEngine.UI.FontData)lua.Translator.ToAny(2);
			UnityEngine.Color _color = lua.Translator.ToColor(3);
			TextBlockNoLink obj = new TextBlockNoLink(_maxLineWidth, _fontData, _color);
            lua.Translator.PushObject(obj);
            return 1;
        }
        LuaLib.LuaLError(L, "invalid arguments to method: TextBlockNoLink.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
			
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_GRAPHIC_PATTERN(LuaState L)
    {
        Lua lua = Lua.Inst;
		// The field is static, so no object is read from the stack, and the getter pushes its
		// ToString() text rather than the field's value itself.
		lua.Translator.Push(TextBlockNoLink.GRAPHIC_PATTERN.ToString());
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_EMOJI_PATTERN(LuaState L)
    {
        Lua lua = Lua.Inst;
		lua.Translator.Push(TextBlockNoLink.EMOJI_PATTERN.ToString());
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_GRAPHIC_PATTERN(LuaState L)
    {
        Lua lua = Lua.Inst;
        // A setter receives the new value at index 2. Assigning here replaces the shared static
        // field for all code that reads TextBlockNoLink.GRAPHIC_PATTERN.
        TextBlockNoLink.GRAPHIC_PATTERN = Game_TextEngine_TextBlockWrap.ToRegex(lua.Translator.ToAny(2));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_EMOJI_PATTERN(LuaState L)
    {
        Lua lua = Lua.Inst;
        TextBlockNoLink.EMOJI_PATTERN = Game_TextEngine_TextBlockWrap.ToRegex(lua.Translator.ToAny(2));
        return 0;
    }
}
