/// <summary>
/// Exposes Unity UI FontData to Lua scripts through a registration table and one native callback
/// each for the constructor, the type query, and every property getter and setter. Regist builds
/// the method and field tables and passes them to RegistLib under "UnityEngine.UI.FontData". After
/// that, Lua calls the static callbacks with a raw Lua state. Every callback reads its arguments by
/// stack position through the shared NorneLix.Lua.Inst translator, so Regist must run on that same
/// instance before any script uses the type. Getters read the object from slot 1 and push one
/// value; setters read the object from slot 1 and the new value from slot 2, and push nothing.
/// </summary>
public class UnityEngine_UI_FontDataWrap
{
	/// <summary>
	/// Cached Type handed back by GetClassType, so each call pushes this one stored reference
	/// instead of evaluating typeof again.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.UI.FontData);
	
	
	public static void Regist(NorneLix.Lua lua)
	{
	// The strings in these entries are the names Lua code calls; the delegates are the native
	// callbacks defined below.
	LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateUnityEngine_UI_FontData), 
		new LuaMethod("GetClassType", GetClassType)
	};
	
	// Each entry pairs a Lua-visible field name with its getter and setter; a null setter, as for
	// defaultFontData, registers the field with no write path.
	LuaField[] fields = new LuaField[]{
		new LuaField("defaultFontData", get_defaultFontData, null), 
		new LuaField("font", get_font, set_font), 
		new LuaField("fontSize", get_fontSize, set_fontSize), 
		new LuaField("fontStyle", get_fontStyle, set_fontStyle), 
		new LuaField("bestFit", get_bestFit, set_bestFit), 
		new LuaField("minSize", get_minSize, set_minSize), 
		new LuaField("maxSize", get_maxSize, set_maxSize), 
		new LuaField("alignment", get_alignment, set_alignment), 
		new LuaField("alignByGeometry", get_alignByGeometry, set_alignByGeometry), 
		new LuaField("richText", get_richText, set_richText), 
		new LuaField("horizontalOverflow", get_horizontalOverflow, set_horizontalOverflow), 
		new LuaField("verticalOverflow", get_verticalOverflow, set_verticalOverflow), 
		new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing)
	};
	
	// Both tables are passed here once, so every entry must be added to them before this call.
	lua.RegistLib("UnityEngine.UI.FontData", typeof(UnityEngine.UI.FontData), methods, fields, typeof(object));
	}
	
	/// <summary>
	/// The attribute marks the static method as a native Lua callback, which ahead-of-time compiled
	/// platforms such as IL2CPP need in order to call managed code through a function pointer. The
	/// returned int is the count of values left on the Lua stack, following the Lua C API
	/// convention.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUnityEngine_UI_FontData(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// LuaGetTop returns the number of arguments on the stack: New() gives 0 and New(x) gives
		// 1.
		int count = NLua.LuaLib.LuaGetTop(L);
		
		// Only the parameterless constructor is bound; any argument count above zero falls through
		// to the error below.
		if(count == 0)
		{
			UnityEngine.UI.FontData obj = new UnityEngine.UI.FontData();
			lua.Translator.PushObject(obj);
			return 1;
		}
		
		// Raises a Lua error naming the method; the return of 0 means no results are pushed if
		// control comes back here.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.FontData.New");
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// No arguments are read, so the function gives the same Type whether it is called with a
		// colon or a dot.
		lua.Translator.Push(classType);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_defaultFontData(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Static property: nothing is read from the stack, so the value comes from Unity's static
		// member whatever the call passes.
		UnityEngine.UI.FontData ret = UnityEngine.UI.FontData.defaultFontData;
		lua.Translator.PushObject(ret);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_font(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Slot 1 holds the FontData the field was read on; a null result becomes a Lua error
		// naming the field, and every instance getter below repeats this pattern.
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index font on a nil(c#) value");
		}
		// The upcast fixes which Push overload the compiler picks, so the font goes out through
		// the UnityEngine.Object path.
		lua.Translator.Push((UnityEngine.Object)ret.font);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_fontSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index fontSize on a nil(c#) value");
		}
		lua.Translator.Push(ret.fontSize);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_fontStyle(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index fontStyle on a nil(c#) value");
		}
		// The enum is boxed as System.Enum before pushing, as are alignment and both overflow
		// modes; the setters convert them back from a Lua number.
		lua.Translator.Push((System.Enum)ret.fontStyle);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_bestFit(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index bestFit on a nil(c#) value");
		}
		lua.Translator.Push(ret.bestFit);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_minSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index minSize on a nil(c#) value");
		}
		lua.Translator.Push(ret.minSize);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_maxSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index maxSize on a nil(c#) value");
		}
		lua.Translator.Push(ret.maxSize);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_alignment(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index alignment on a nil(c#) value");
		}
		lua.Translator.Push((System.Enum)ret.alignment);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_alignByGeometry(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index alignByGeometry on a nil(c#) value");
		}
		lua.Translator.Push(ret.alignByGeometry);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_richText(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index richText on a nil(c#) value");
		}
		lua.Translator.Push(ret.richText);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_horizontalOverflow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index horizontalOverflow on a nil(c#) value");
		}
		lua.Translator.Push((System.Enum)ret.horizontalOverflow);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_verticalOverflow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index verticalOverflow on a nil(c#) value");
		}
		lua.Translator.Push((System.Enum)ret.verticalOverflow);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_lineSpacing(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData ret = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		if(ret == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index lineSpacing on a nil(c#) value");
		}
		// The float is widened to double for the numeric Push; a lineSpacing of 1.5f arrives in
		// Lua as 1.5.
		lua.Translator.Push((double)ret.lineSpacing);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_font(KeraLua.LuaState L)
	{
		// Setters read the target from slot 1 and the assigned value from slot 2, as in Lua's
		// fd.font = value; they push nothing, so each returns 0.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		// ToAny returns slot 2 as an object, and the cast requires a UnityEngine.Font or null.
		target.font = (UnityEngine.Font)lua.Translator.ToAny(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_fontSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		// ToNumber yields a double and the int cast truncates toward zero: a Lua value of 12.9
		// sets fontSize to 12, and -3.7 sets it to -3; minSize and maxSize use the same
		// conversion.
		target.fontSize = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_fontStyle(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		// Enums arrive as plain numbers. The double is first truncated to int, then reinterpreted
		// as the enum, so 2.0 and 2.8 both give the member whose underlying value is 2. C# enum
		// casts accept any integer, even one with no named member. Alignment and both overflow
		// modes use the same two-step cast.
		target.fontStyle = (UnityEngine.FontStyle)(int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_bestFit(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		// ToBoolean converts slot 2 to a bool; alignByGeometry and richText use the same call.
		target.bestFit = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_minSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.minSize = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_maxSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.maxSize = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_alignment(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.alignment = (UnityEngine.TextAnchor)(int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_alignByGeometry(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.alignByGeometry = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_richText(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.richText = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_horizontalOverflow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.horizontalOverflow = (UnityEngine.HorizontalWrapMode)(int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_verticalOverflow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		target.verticalOverflow = (UnityEngine.VerticalWrapMode)(int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_lineSpacing(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.UI.FontData target = lua.Translator.ToObject<UnityEngine.UI.FontData>(1);
		// Narrows the double to float, so a value like 1.1 is stored as the nearest float rather
		// than exactly.
		target.lineSpacing = (float)lua.Translator.ToNumber(2);
		return 0;
	}
}
