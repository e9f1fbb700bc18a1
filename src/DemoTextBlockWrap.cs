/*
 * Exposes DemoTextBlock to Lua as the library "DemoTextBlock". Regist pairs each Lua-visible name
 * with a static native callback. Each callback fetches the shared Lua.Inst, reads its arguments
 * from the Lua stack by position and returns how many values it pushed. The three pattern fields
 * are static Regex values: they travel to Lua as pattern strings and come back through TextBlock's
 * ToRegex converter. onClickLink is per instance and accepts either a C# delegate or a Lua
 * function.
 */
using System;
using NorneLix;
using AOT;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using Game.TextEngine;


public class DemoTextBlockWrap
{
	static System.Type classType = typeof(DemoTextBlock);

	public static void Regist (Lua lua)
	{
		LuaMethod[] _methods = new LuaMethod[] {
			new LuaMethod("New", _CreateDemoTextBlock),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] _fields = new LuaField[] {
			new LuaField("GRAPHIC_PATTERN", get_GRAPHIC_PATTERN, set_GRAPHIC_PATTERN),
			new LuaField("EMOJI_PATTERN", get_EMOJI_PATTERN, set_EMOJI_PATTERN),
			new LuaField("LINK_PATTERN", get_LINK_PATTERN, set_LINK_PATTERN),
			new LuaField("onClickLink", get_onClickLink, set_onClickLink),
		};
		// TextBlock is passed as the parent type, next to the method and field tables.
		lua.RegistLib ("DemoTextBlock", typeof(DemoTextBlock), _methods, _fields, typeof(Game.TextEngine.TextBlock));
	}

	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int _CreateDemoTextBlock (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;

		int argCount = NLua.LuaLib.LuaGetTop (L);		// 本方法的参数量

		// Only the three-argument form is accepted: font size as a number, FontData, then a
		// colour. Any other count raises a Lua error.
		if (argCount == 3) {
			float fontSize = (float)lua.Translator.ToNumber (1);
			FontData fontData = (FontData)lua.Translator.ToAny (2);
			Color fontColor = lua.Translator.ToColor (3);
			DemoTextBlock _DemoTextBlock = new DemoTextBlock (fontSize, fontData, fontColor);
			// Returning 1 tells Lua that one value, the new instance, was pushed.
			lua.Translator.PushObject (_DemoTextBlock);
			return 1;
		}
		NLua.LuaLib.LuaLError (L, "invalid arguments to method: DemoTextBlock.New");
		return 0;
	}




	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType (KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push (classType);
		return 1;
	}




	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int get_GRAPHIC_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Lua receives the Regex's pattern text, not the Regex object.
		lua.Translator.Push (DemoTextBlock.GRAPHIC_PATTERN.ToString());
		return 1;
	}



	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int get_EMOJI_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push (DemoTextBlock.EMOJI_PATTERN.ToString());
		return 1;
	}



	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int get_LINK_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push (DemoTextBlock.LINK_PATTERN.ToString());
		return 1;
	}


	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int get_onClickLink (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Position 1 holds the instance whose field is being read.
		DemoTextBlock obj = (DemoTextBlock)lua.Translator.ToObject <DemoTextBlock> (1);
		if (obj == null) {
			NLua.LuaTypes type = NLua.LuaLib.LuaType (L, 1);
			NLua.LuaLib.LuaLError (L, "attempt to index onClickLink on a nil(c#) value");
		}
		lua.Translator.Push ((System.Delegate)obj.onClickLink);
		return 1;
	}



	/// <summary>
	/// Setters for static fields read the new value from position 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int set_GRAPHIC_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// The Lua value is converted to a Regex by the shared TextBlock wrapper helper.
		var GRAPHIC_PATTERN = Game_TextEngine_TextBlockWrap.ToRegex (lua.Translator.ToAny (2));
		DemoTextBlock.GRAPHIC_PATTERN = GRAPHIC_PATTERN;
		return 0;
	}


	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int set_EMOJI_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var EMOJI_PATTERN = Game_TextEngine_TextBlockWrap.ToRegex (lua.Translator.ToAny (2));
		DemoTextBlock.EMOJI_PATTERN = EMOJI_PATTERN;
		return 0;
	}



	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int set_LINK_PATTERN (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var LINK_PATTERN = Game_TextEngine_TextBlockWrap.ToRegex (lua.Translator.ToAny (2));
		DemoTextBlock.LINK_PATTERN = LINK_PATTERN;
		return 0;
	}


	[MonoPInvokeCallbackAttribute (typeof(KeraLua.LuaNativeFunction))]
	static int set_onClickLink (KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var o1 = lua.Translator.ToObject (1);
		// Position 1 is the target instance and position 2 is the new delegate value.
		var obj = lua.Translator.ToObject <DemoTextBlock> (1);
		if (obj == null) {
			NLua.LuaLib.LuaLError (L, "attempt to index onClickLink on a nil(c#) value");
		}

		NLua.LuaTypes type = NLua.LuaLib.LuaType (L, 2);
		// A value that is not a Lua function is cast directly to LinkClickEvtDelegate.
		if (type != NLua.LuaTypes.Function) {
			var onClickLink = (DemoTextBlock.LinkClickEvtDelegate)lua.Translator.ToAny (2);
			obj.onClickLink = onClickLink;
		} else {
			var callbackFunc = lua.Translator.ToFunction (2);
			// A Lua function is wrapped in a C# closure that forwards the click argument to it.
			// Any value the Lua function returns is discarded.
			DemoTextBlock.LinkClickEvtDelegate onClickLink = (param0) => {
				var o = lua.CallFunction (callbackFunc, new object[] { param0 });
			};
			obj.onClickLink = onClickLink;
		}

		return 0;
	}


}
