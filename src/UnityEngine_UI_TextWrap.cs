/// <summary>
/// Lets Lua scripts use UnityEngine.UI.Text through native callbacks that read their arguments from
/// the Lua stack via the shared NorneLix.Lua.Inst translator and return how many results they
/// pushed. Regist builds one table of callable methods and one of properties, then passes both to
/// RegistLib with MaskableGraphic as the parent type. For every callback that takes an instance,
/// stack slot 1 holds the Text and further values follow from slot 2, so Lua passes the object
/// first or uses colon syntax. Property getters raise a Lua error when slot 1 yields null, and the
/// DO* entries forward to DOTween shortcuts and return the tweener.
/// </summary>
public class UnityEngine_UI_TextWrap {
	/// <summary>
	/// Cached once in a static initializer; GetClassType pushes this same Type object on every call
	/// instead of evaluating typeof again.
	/// </summary>
	static System.Type classType = typeof(UnityEngine.UI.Text);

	/// <summary>
	/// The callbacks below are private, so Lua can reach them only through these two tables once
	/// Regist has run on the given Lua instance.
	/// </summary>
	public static void Regist(NorneLix.Lua lua) {
		 // Each entry maps a Lua-visible key to a callback. "New" maps to a callback that only
		 // raises an error, and "__eq" is the Lua equality metamethod, so == between two wrapped
		 // values is decided by Lua_Eq.
		 LuaMethod[] methods = 
		 {
			new LuaMethod("New", _CreateUnityEngine_UI_Text),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("FontTextureChanged", FontTextureChanged),
			new LuaMethod("GetGenerationSettings", GetGenerationSettings),
			new LuaMethod("GetTextAnchorPivot", GetTextAnchorPivot),
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("DOColor", DOColor),
			new LuaMethod("DOFade", DOFade),
			new LuaMethod("DOText", DOText),
			new LuaMethod("DOBlendableColor", DOBlendableColor),
			new LuaMethod("__eq", Lua_Eq),
		};

		 // Each entry pairs a getter with an optional setter. A null setter gives the property no
		 // Lua-side assignment, which holds for the two generator caches, mainTexture,
		 // pixelsPerUnit and every layout value from minWidth to layoutPriority, eleven read-only
		 // entries in all.
		 LuaField[] fields = 
		 {
			new LuaField("cachedTextGenerator", get_cachedTextGenerator, null),
			new LuaField("cachedTextGeneratorForLayout", get_cachedTextGeneratorForLayout, null),
			new LuaField("mainTexture", get_mainTexture, null),
			new LuaField("font", get_font, set_font),
			new LuaField("text", get_text, set_text),
			new LuaField("supportRichText", get_supportRichText, set_supportRichText),
			new LuaField("resizeTextForBestFit", get_resizeTextForBestFit, set_resizeTextForBestFit),
			new LuaField("resizeTextMinSize", get_resizeTextMinSize, set_resizeTextMinSize),
			new LuaField("resizeTextMaxSize", get_resizeTextMaxSize, set_resizeTextMaxSize),
			new LuaField("alignment", get_alignment, set_alignment),
			new LuaField("alignByGeometry", get_alignByGeometry, set_alignByGeometry),
			new LuaField("fontSize", get_fontSize, set_fontSize),
			new LuaField("horizontalOverflow", get_horizontalOverflow, set_horizontalOverflow),
			new LuaField("verticalOverflow", get_verticalOverflow, set_verticalOverflow),
			new LuaField("lineSpacing", get_lineSpacing, set_lineSpacing),
			new LuaField("fontStyle", get_fontStyle, set_fontStyle),
			new LuaField("pixelsPerUnit", get_pixelsPerUnit, null),
			new LuaField("minWidth", get_minWidth, null),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("flexibleWidth", get_flexibleWidth, null),
			new LuaField("minHeight", get_minHeight, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
			new LuaField("flexibleHeight", get_flexibleHeight, null),
			new LuaField("layoutPriority", get_layoutPriority, null),
		};

		// The library name and the C# type are registered together, and MaskableGraphic, the class
		// Text derives from in Unity UI, is given as the parent type.
		lua.RegistLib("UnityEngine.UI.Text", typeof(UnityEngine.UI.Text), methods, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	/// <summary>
	/// Bound to "New". Text is a Unity component that scripts get from a GameObject rather than
	/// construct, so this callback creates nothing and reports a Lua error. Returning 0 means no
	/// results are left on the stack.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateUnityEngine_UI_Text(KeraLua.LuaState L) {
		NLua.LuaLib.LuaLError(L, "UnityEngine.UI.Text class does not have a constructor function");
		return 0;
	}


	/// <summary>
	/// Takes no stack arguments and ignores L, pushing the cached Type through the shared instance.
	/// The 1 returned tells Lua that exactly one result was pushed.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		 NorneLix.Lua.Inst.Translator.Push(classType);
		 return 1;
	}


	/// <summary>
	/// Slot 1 holds the object being indexed. When the translator yields null for it, a Lua error
	/// that names the field is raised before the property is read.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_cachedTextGenerator(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index cachedTextGenerator on a nil(c#) value");
		 }
		 // Unlike the scalar getters below, which use Push, the generator object goes out through
		 // PushObject.
		 lua.Translator.PushObject(obj.cachedTextGenerator);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_cachedTextGeneratorForLayout(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index cachedTextGeneratorForLayout on a nil(c#) value");
		 }
		 lua.Translator.PushObject(obj.cachedTextGeneratorForLayout);
		return 1;
	}
	
	/// <summary>
	/// This getter and every later getter up to get_layoutPriority use the same shape: read slot 1,
	/// raise a Lua error that names the field on null, push one value and return 1.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_mainTexture(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index mainTexture on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.mainTexture);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_font(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index font on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.font);
		return 1;
	}
	
	/// <summary>
	/// The string is pushed as is. Assignment from Lua goes through set_text, which reads slot 2
	/// with ToString.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_text(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index text on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.text);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_supportRichText(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index supportRichText on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.supportRichText);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_resizeTextForBestFit(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index resizeTextForBestFit on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.resizeTextForBestFit);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_resizeTextMinSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index resizeTextMinSize on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.resizeTextMinSize);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_resizeTextMaxSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index resizeTextMaxSize on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.resizeTextMaxSize);
		return 1;
	}
	
	/// <summary>
	/// The enum value is handed to Push without a cast. The matching setter expects a plain number
	/// back, so scripts round-trip alignment as a number.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_alignment(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index alignment on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.alignment);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_alignByGeometry(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index alignByGeometry on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.alignByGeometry);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_fontSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index fontSize on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.fontSize);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_horizontalOverflow(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index horizontalOverflow on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.horizontalOverflow);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_verticalOverflow(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index verticalOverflow on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.verticalOverflow);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_lineSpacing(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index lineSpacing on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.lineSpacing);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_fontStyle(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index fontStyle on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.fontStyle);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_pixelsPerUnit(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index pixelsPerUnit on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.pixelsPerUnit);
		return 1;
	}
	
	/// <summary>
	/// The layout getters from here down are read-only, because their field entries carry a null
	/// setter, and each reads the current value from the Text when indexed.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_minWidth(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index minWidth on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.minWidth);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_preferredWidth(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index preferredWidth on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.preferredWidth);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_flexibleWidth(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index flexibleWidth on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.flexibleWidth);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_minHeight(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index minHeight on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.minHeight);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_preferredHeight(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index preferredHeight on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.preferredHeight);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_flexibleHeight(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index flexibleHeight on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.flexibleHeight);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_layoutPriority(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 if (obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index layoutPriority on a nil(c#) value");
		 }
		 lua.Translator.Push(obj.layoutPriority);
		return 1;
	}

	/// <summary>
	/// Setters take the Text from slot 1 and the new value from slot 2 and return 0. A value that
	/// ToAny returns as something other than a Font makes the C# cast throw InvalidCastException.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_font(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.font = (UnityEngine.Font)lua.Translator.ToAny(2); 
		 return 0;
	}
	
	/// <summary>
	/// Reads slot 2 with ToString, whereas DOText reads its string arguments with GetString.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_text(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.text = lua.Translator.ToString(2); 
		 return 0;
	}
	
	/// <summary>
	/// The Lua value in slot 2 is converted to a C# bool by ToBoolean before assignment. The same
	/// holds for resizeTextForBestFit and alignByGeometry below.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_supportRichText(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.supportRichText = lua.Translator.ToBoolean(2); 
		 return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_resizeTextForBestFit(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.resizeTextForBestFit = lua.Translator.ToBoolean(2); 
		 return 0;
	}
	
	/// <summary>
	/// Lua numbers arrive as double, and the (int) cast truncates toward zero, so 11.9 becomes 11
	/// and -2.5 becomes -2. resizeTextMaxSize and fontSize are converted the same way.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_resizeTextMinSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.resizeTextMinSize = (int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_resizeTextMaxSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.resizeTextMaxSize = (int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	/// <summary>
	/// Enums cross as numbers: the double is truncated to int and then cast to TextAnchor. A C#
	/// enum cast checks no range, so 4.0 gives MiddleCenter while 9 gives a value that matches none
	/// of the nine named anchors.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_alignment(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.alignment = (UnityEngine.TextAnchor)(int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_alignByGeometry(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.alignByGeometry = lua.Translator.ToBoolean(2); 
		 return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_fontSize(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.fontSize = (int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	/// <summary>
	/// Same number-to-enum conversion for HorizontalWrapMode: 0 selects Wrap and 1 selects
	/// Overflow.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_horizontalOverflow(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		obj.horizontalOverflow = (UnityEngine.HorizontalWrapMode)(int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	/// <summary>
	/// Same conversion for VerticalWrapMode: 0 selects Truncate and 1 selects Overflow.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_verticalOverflow(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		obj.verticalOverflow = (UnityEngine.VerticalWrapMode)(int)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	/// <summary>
	/// The double is narrowed to float, so 1.1 is stored as the nearest float and not as the exact
	/// double.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_lineSpacing(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.lineSpacing = (float)lua.Translator.ToNumber(2); 
		 return 0;
	}
	
	/// <summary>
	/// FontStyle follows the same truncating enum cast, so 3 selects BoldAndItalic and 1.8 selects
	/// Bold.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_fontStyle(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		obj.fontStyle = (UnityEngine.FontStyle)(int)lua.Translator.ToNumber(2); 
		 return 0;
	}

	


	/// <summary>
	/// The count passed to CheckArgsCount includes the Text itself, so obj:FontTextureChanged()
	/// supplies exactly one value. Nothing is pushed, hence 0.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int FontTextureChanged(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(1);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.FontTextureChanged();
		 return 0;
	}
	
	/// <summary>
	/// Expects the Text and a Vector2 read from slot 2. The TextGenerationSettings struct that
	/// comes back is pushed with PushValue, not Push.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetGenerationSettings(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(2);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		UnityEngine.Vector2 arg0 = lua.Translator.ToVector2(2);
		UnityEngine.TextGenerationSettings o = obj.GetGenerationSettings( arg0 );
		 lua.Translator.PushValue(o);
		 return 1;
	}
	
	/// <summary>
	/// Text.GetTextAnchorPivot is static, so slot 1 is the anchor number, not an object, and the
	/// call takes one value, as in Text.GetTextAnchorPivot(4). The anchor is truncated and cast
	/// like set_alignment, and the pivot goes back as a Vector2.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetTextAnchorPivot(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(1);
		UnityEngine.TextAnchor arg0 = (UnityEngine.TextAnchor)(int)lua.Translator.ToNumber(1);
		UnityEngine.Vector2 o = UnityEngine.UI.Text.GetTextAnchorPivot( arg0 );
		 lua.Translator.Push(o);
		 return 1;
	}
	
	/// <summary>
	/// Only forwards to the component with the Text as the single argument and pushes nothing, as
	/// does the vertical version below.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int CalculateLayoutInputHorizontal(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(1);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.CalculateLayoutInputHorizontal();
		 return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int CalculateLayoutInputVertical(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(1);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 obj.CalculateLayoutInputVertical();
		 return 0;
	}

	// __eq
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Lua_Eq(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// Both operands are read untyped and narrowed with as, so any value that is not a
		// UnityEngine.Object becomes null. UnityEngine.Object's == overload also treats a
		// destroyed object as equal to null, so a destroyed Text compared with such a value gives
		// true.
		UnityEngine.Object a = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object b = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = a==b;
		lua.Translator.Push(o);
		 return 1;
	}

	/// <summary>
	/// obj:DOColor(color, duration) supplies three values counting the Text. Slot 2 goes through
	/// ToColor and slot 3 is narrowed to float before the DOTween shortcut builds the tweener.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int DOColor(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(3);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 UnityEngine.Color arg0 = lua.Translator.ToColor(2);
		 System.Single arg1 = (float)lua.Translator.ToNumber(3);
		 DG.Tweening.Tweener o = DG.Tweening.ShortcutExtensions46.DOColor( obj , arg0 , arg1 );
		 // The tweener is returned to Lua through PushObject, so the script receives the same
		 // object DOTween created.
		 lua.Translator.PushObject(o);
		 return 1;
	}
	
	/// <summary>
	/// Slot 2 is the target alpha and slot 3 the duration, both narrowed from double to float
	/// before the call.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int DOFade(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(3);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 System.Single arg0 = (float)lua.Translator.ToNumber(2);
		 System.Single arg1 = (float)lua.Translator.ToNumber(3);
		 DG.Tweening.Tweener o = DG.Tweening.ShortcutExtensions46.DOFade( obj , arg0 , arg1 );
		 lua.Translator.PushObject(o);
		 return 1;
	}
	
	/// <summary>
	/// CheckArgsCount is given 6, counting the Text, so the call is checked against all five DOText
	/// parameters, including the rich-text flag, scramble mode and scramble characters that DOTween
	/// declares optional.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int DOText(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(6);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 System.String arg0 = lua.Translator.GetString(2);
		 System.Single arg1 = (float)lua.Translator.ToNumber(3);
		 System.Boolean arg2 = lua.Translator.ToBoolean(4);
		// The scramble mode crosses as a number with the same truncating enum cast, so 0 selects
		// ScrambleMode.None.
		DG.Tweening.ScrambleMode arg3 = (DG.Tweening.ScrambleMode)(int)lua.Translator.ToNumber(5);
		 System.String arg4 = lua.Translator.GetString(6);
		 DG.Tweening.Tweener o = DG.Tweening.ShortcutExtensions46.DOText( obj , arg0 , arg1 , arg2 , arg3 , arg4 );
		 lua.Translator.PushObject(o);
		 return 1;
	}
	
	/// <summary>
	/// Takes the same arguments as DOColor. The blendable variant lets several colour tweens on one
	/// Text add together instead of replacing each other.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int DOBlendableColor(KeraLua.LuaState L) {
		 NorneLix.Lua lua = NorneLix.Lua.Inst;
		 lua.CheckArgsCount(3);
		 UnityEngine.UI.Text obj = lua.Translator.ToObject<UnityEngine.UI.Text>(1);
		 UnityEngine.Color arg0 = lua.Translator.ToColor(2);
		 System.Single arg1 = (float)lua.Translator.ToNumber(3);
		 DG.Tweening.Tweener o = DG.Tweening.ShortcutExtensions46.DOBlendableColor( obj , arg0 , arg1 );
		 lua.Translator.PushObject(o);
		 return 1;
	}
}
