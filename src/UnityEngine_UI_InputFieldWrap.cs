/*
 * Exposes UnityEngine.UI.InputField to Lua scripts: Regist pairs script-visible names with static
 * callbacks and hands them to lua.RegistLib under the name "UnityEngine.UI.InputField". Every
 * callback reads its arguments from the Lua stack by position, with position 1 holding the
 * InputField instance and position 2 the value or first argument, and returns how many results it
 * pushed. All work goes through the shared Lua.Inst and its Translator; the LuaState parameter is
 * used only for raising errors and reading a raw type. Getters raise a Lua error on a missing or
 * destroyed instance, while setters and methods do not check. The onValidateInput setter can wrap
 * a Lua function in a C# delegate that turns the function's return value into a char.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;
using NLua;
using AOT;
using UnityEngine.UI;


/// <summary>
/// Static wrapper with no instance state; the only field is the cached Type below, and Regist must
/// run before any script uses the library name.
/// </summary>
public class UnityEngine_UI_InputFieldWrap {
	/// <summary>
	/// Cached once for the class and returned unchanged by every GetClassType call.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.InputField);
	/// <summary>
	/// Builds the method table and the property table and registers both in one call; the string
	/// names here are exactly what scripts type, so renaming one breaks every script that uses it.
	/// </summary>
	public static void Regist(Lua lua)
	{
		// Ordinary methods plus two special entries: "New", which only raises an error, and
		// "__eq", which backs Lua's == operator for these objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_InputField),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("MoveTextEnd", MoveTextEnd),
			new LuaMethod("MoveTextStart", MoveTextStart),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("ProcessEvent", ProcessEvent),
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("ForceLabelUpdate", ForceLabelUpdate),
			new LuaMethod("Rebuild", Rebuild),
			new LuaMethod("LayoutComplete", LayoutComplete),
			new LuaMethod("GraphicUpdateComplete", GraphicUpdateComplete),
			new LuaMethod("ActivateInputField", ActivateInputField),
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("DeactivateInputField", DeactivateInputField),
			new LuaMethod("OnDeselect", OnDeselect),
			new LuaMethod("OnSubmit", OnSubmit),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry gives a getter and a setter callback; isFocused, multiLine and wasCanceled
		// pass null as the setter, so no setter callback exists for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("shouldHideMobileInput", get_shouldHideMobileInput, set_shouldHideMobileInput),
			new LuaField("text", get_text, set_text),
			new LuaField("isFocused", get_isFocused, null),
			new LuaField("caretBlinkRate", get_caretBlinkRate, set_caretBlinkRate),
			new LuaField("caretWidth", get_caretWidth, set_caretWidth),
			new LuaField("textComponent", get_textComponent, set_textComponent),
			new LuaField("placeholder", get_placeholder, set_placeholder),
			new LuaField("caretColor", get_caretColor, set_caretColor),
			new LuaField("customCaretColor", get_customCaretColor, set_customCaretColor),
			new LuaField("selectionColor", get_selectionColor, set_selectionColor),
			new LuaField("onEndEdit", get_onEndEdit, set_onEndEdit),
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("onValidateInput", get_onValidateInput, set_onValidateInput),
			new LuaField("characterLimit", get_characterLimit, set_characterLimit),
			new LuaField("contentType", get_contentType, set_contentType),
			new LuaField("lineType", get_lineType, set_lineType),
			new LuaField("inputType", get_inputType, set_inputType),
			new LuaField("keyboardType", get_keyboardType, set_keyboardType),
			new LuaField("characterValidation", get_characterValidation, set_characterValidation),
			new LuaField("readOnly", get_readOnly, set_readOnly),
			new LuaField("multiLine", get_multiLine, null),
			new LuaField("asteriskChar", get_asteriskChar, set_asteriskChar),
			new LuaField("wasCanceled", get_wasCanceled, null),
			new LuaField("caretPosition", get_caretPosition, set_caretPosition),
			new LuaField("selectionAnchorPosition", get_selectionAnchorPosition, set_selectionAnchorPosition),
			new LuaField("selectionFocusPosition", get_selectionFocusPosition, set_selectionFocusPosition),
		};

		// Passes InputField's Unity base class, UnityEngine.UI.Selectable, as the last argument
		// next to the library name and both tables.
		lua.RegistLib("UnityEngine.UI.InputField", typeof(UnityEngine.UI.InputField), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	/// <summary>
	/// Registered as "New"; Unity components are added to GameObjects rather than constructed, so
	/// this entry only reports an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_InputField(LuaState L)
	{
		LuaLib.LuaLError(L, "UnityEngine.UI.InputField class does not have a constructor function");
		// Reached only if LuaLError returns; no values are pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		// Ignores any arguments and pushes the cached InputField Type as the single result.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_shouldHideMobileInput(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Position 1 holds the instance, so scripts call these with the object as receiver, for
		// example field.text or field:MoveTextEnd(false).
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Casting both sides to UnityEngine.Object selects Unity's overloaded ==, which also
		// treats a destroyed component as null, not only a true C# null.
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			// The message names the property so a script error points at which member was read
			// from a nil or destroyed object.
			LuaLib.LuaLError(L, "attempt to index shouldHideMobileInput on a nil(c#) value");
		}

		// Pushes the bool as one result; every getter returns 1 because it pushes exactly one
		// value.
		lua.Translator.Push(o.shouldHideMobileInput);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_text(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index text on a nil(c#) value");
		}

		// Pushes the current string; set_text reads it back with ToString at position 2.
		lua.Translator.Push(o.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_isFocused(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index isFocused on a nil(c#) value");
		}

		lua.Translator.Push(o.isFocused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_caretBlinkRate(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index caretBlinkRate on a nil(c#) value");
		}

		// caretBlinkRate is a float and is widened to double before pushing, matching the ToNumber
		// read in set_caretBlinkRate.
		lua.Translator.Push((double)o.caretBlinkRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_caretWidth(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index caretWidth on a nil(c#) value");
		}

		// caretWidth is an int and goes straight to the int Push overload; set_caretWidth
		// truncates the incoming number back to int.
		lua.Translator.Push(o.caretWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_textComponent(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index textComponent on a nil(c#) value");
		}

		// The cast to UnityEngine.Object picks the Push overload for Unity objects instead of a
		// more specific one for Text.
		lua.Translator.Push((UnityEngine.Object)o.textComponent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_placeholder(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index placeholder on a nil(c#) value");
		}

		// Same UnityEngine.Object cast as textComponent, so placeholder is pushed through the same
		// overload.
		lua.Translator.Push((UnityEngine.Object)o.placeholder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_caretColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index caretColor on a nil(c#) value");
		}

		// Pushes the Color struct; set_caretColor reads a color back with ToColor.
		lua.Translator.Push(o.caretColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_customCaretColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index customCaretColor on a nil(c#) value");
		}

		lua.Translator.Push(o.customCaretColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_selectionColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index selectionColor on a nil(c#) value");
		}

		lua.Translator.Push(o.selectionColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onEndEdit(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index onEndEdit on a nil(c#) value");
		}

		// Uses PushObject rather than Push for the event object, the same call used for
		// onValueChanged.
		lua.Translator.PushObject(o.onEndEdit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onValueChanged(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index onValueChanged on a nil(c#) value");
		}

		lua.Translator.PushObject(o.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onValidateInput(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index onValidateInput on a nil(c#) value");
		}

		// The cast to System.Delegate selects the delegate Push overload; the value may be null if
		// no validator is set.
		lua.Translator.Push((System.Delegate)o.onValidateInput);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_characterLimit(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index characterLimit on a nil(c#) value");
		}

		// Pushes the limit as an int; set_characterLimit truncates incoming numbers to int.
		lua.Translator.Push(o.characterLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_contentType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index contentType on a nil(c#) value");
		}

		// The cast to System.Enum selects the enum Push overload; the matching setter reads a
		// plain number, so scripts write enum values back as integers.
		lua.Translator.Push((System.Enum)o.contentType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_lineType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index lineType on a nil(c#) value");
		}

		lua.Translator.Push((System.Enum)o.lineType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_inputType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index inputType on a nil(c#) value");
		}

		lua.Translator.Push((System.Enum)o.inputType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_keyboardType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index keyboardType on a nil(c#) value");
		}

		// keyboardType is a TouchScreenKeyboardType, not an InputField nested enum, but it is
		// pushed through the same System.Enum overload.
		lua.Translator.Push((System.Enum)o.keyboardType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_characterValidation(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index characterValidation on a nil(c#) value");
		}

		lua.Translator.Push((System.Enum)o.characterValidation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_readOnly(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index readOnly on a nil(c#) value");
		}

		lua.Translator.Push(o.readOnly);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_multiLine(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index multiLine on a nil(c#) value");
		}

		// Read-only from Lua: the registration table gives no setter for multiLine.
		lua.Translator.Push(o.multiLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_asteriskChar(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index asteriskChar on a nil(c#) value");
		}

		// Pushes the char value; set_asteriskChar reads it back as a number, not as a string.
		lua.Translator.Push(o.asteriskChar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_wasCanceled(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index wasCanceled on a nil(c#) value");
		}

		// Read-only from Lua, like isFocused and multiLine.
		lua.Translator.Push(o.wasCanceled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_caretPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index caretPosition on a nil(c#) value");
		}

		// Pushes the int caret index; the setter truncates fractional numbers.
		lua.Translator.Push(o.caretPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_selectionAnchorPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index selectionAnchorPosition on a nil(c#) value");
		}

		lua.Translator.Push(o.selectionAnchorPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_selectionFocusPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		if ((UnityEngine.Object)o == (UnityEngine.Object)null)
		{
			LuaLib.LuaLError(L, "attempt to index selectionFocusPosition on a nil(c#) value");
		}

		// Paired with selectionAnchorPosition; both are plain ints read and written by position.
		lua.Translator.Push(o.selectionFocusPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_shouldHideMobileInput(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Setters do no nil check on the instance; position 2 holds the assigned value and nothing
		// is pushed back.
		o.shouldHideMobileInput = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_text(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The Lua value at position 2 is read with ToString and assigned as the whole new text.
		o.text = lua.Translator.ToString(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_caretBlinkRate(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// ToNumber returns a double, narrowed to float for the property.
		o.caretBlinkRate = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_caretWidth(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The (int) cast truncates toward zero, so 2.9 stores 2 and -1.5 stores -1.
		o.caretWidth = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_textComponent(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// ToAny returns object; the explicit cast throws InvalidCastException if position 2 holds
		// some other type than Text.
		o.textComponent = (UnityEngine.UI.Text)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_placeholder(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The target type is Graphic, the base class, so any Graphic component is accepted here.
		o.placeholder = (UnityEngine.UI.Graphic)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_caretColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// ToColor converts position 2 into a UnityEngine.Color struct for the assignment.
		o.caretColor = lua.Translator.ToColor(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_customCaretColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Only the flag is set here; caretColor is a separate property set through set_caretColor.
		o.customCaretColor = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_selectionColor(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		o.selectionColor = lua.Translator.ToColor(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onEndEdit(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Replaces the whole event object rather than adding a listener; the value must already be
		// a SubmitEvent.
		o.onEndEdit = (UnityEngine.UI.InputField.SubmitEvent)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onValueChanged(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Same wholesale replacement as onEndEdit, with the value cast to OnChangeEvent.
		o.onValueChanged = (UnityEngine.UI.InputField.OnChangeEvent)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_onValidateInput(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The raw Lua type at position 2 decides between taking a ready-made delegate and wrapping
		// a Lua function.
		LuaTypes funcType = LuaLib.LuaType(L, 2);

		if (funcType != LuaTypes.Function)
		{
			// Non-function values go through ToAny and must already be an OnValidateInput delegate
			// for the cast to succeed.
			o.onValidateInput = (UnityEngine.UI.InputField.OnValidateInput)lua.Translator.ToAny(2);
		}
		else
		{
			// The LuaFunction reference is captured by the lambda below, so it stays reachable for
			// as long as the field holds the delegate.
			LuaFunction func = lua.Translator.ToFunction(2);
			// The lambda receives the current text, the insertion index and the typed character,
			// matching OnValidateInput's (string, int, char) signature.
			o.onValidateInput = (string param0, int param1, char param2) =>
			{
				// Calls the script function with those three values and collects its return values
				// as an object array.
				object[] objs = lua.CallFunction(func, param0, param1, param2);
				// No result, an empty result or nil as the first result all produce '\0'.
				if (objs == null || objs.Length == 0 || objs[0] == null)
				{
					return '\0';
				}
				// When the first result is a string, only its first character is used: "ab" yields
				// 'a', and "" yields '\0'.
				string s = objs[0] as string;
				if (s != null)
				{
					return s.Length > 0 ? s[0] : '\0';
				}
				// Any other first result is converted with Convert.ToInt32 and used as a character
				// code: 65 yields 'A', and a double such as 65.6 rounds to 66, yielding 'B'; a
				// value that cannot be converted throws.
				return (char)Convert.ToInt32(objs[0]);
			};
		}
		// Both paths push nothing, like the other setters.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_characterLimit(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The limit is truncated to int the same way as caretWidth.
		o.characterLimit = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_contentType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The number is truncated to int and cast to the enum with no range check, so a value
		// outside the defined members is stored as is.
		o.contentType = (UnityEngine.UI.InputField.ContentType)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_lineType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		o.lineType = (UnityEngine.UI.InputField.LineType)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_inputType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		o.inputType = (UnityEngine.UI.InputField.InputType)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_keyboardType(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Uses UnityEngine.TouchScreenKeyboardType, converted from the number the same way as the
		// InputField enums.
		o.keyboardType = (UnityEngine.TouchScreenKeyboardType)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_characterValidation(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Same number-to-enum cast as contentType, with no check that the value is a defined
		// member.
		o.characterValidation = (UnityEngine.UI.InputField.CharacterValidation)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_readOnly(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// ToBoolean reads position 2; the getter pushes the same bool back.
		o.readOnly = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_asteriskChar(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Takes a character code, not a string: 42 stores '*' and 65 stores 'A'; the double is
		// truncated by the cast, so 42.7 also stores '*'.
		o.asteriskChar = (System.Char)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_caretPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The number is truncated to int before being assigned as the caret index.
		o.caretPosition = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_selectionAnchorPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Anchor and focus positions are set independently; each is a truncated int.
		o.selectionAnchorPosition = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_selectionFocusPosition(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.UI.InputField o = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		o.selectionFocusPosition = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int MoveTextEnd(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Argument count is checked against 2: the instance at position 1 and the shift flag at
		// position 2.
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		System.Boolean arg0 = lua.Translator.ToBoolean(2);
		// Forwards the flag to InputField.MoveTextEnd; nothing is pushed back, so the Lua call
		// returns no values.
		obj.MoveTextEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int MoveTextStart(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		System.Boolean arg0 = lua.Translator.ToBoolean(2);
		// Same shape as MoveTextEnd: instance plus shift flag, no result.
		obj.MoveTextStart(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnBeginDrag(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The event data at position 2 must already be a PointerEventData object, or the cast
		// throws.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDrag(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Forwards a PointerEventData the same way as OnBeginDrag and pushes no result.
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnEndDrag(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerDown(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Same two-argument pattern: instance, then a PointerEventData cast from ToAny.
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ProcessEvent(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// Takes a UnityEngine.Event rather than EventSystems event data.
		UnityEngine.Event arg0 = (UnityEngine.Event)lua.Translator.ToAny(2);
		obj.ProcessEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnUpdateSelected(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		// Accepts the broader BaseEventData type, so a PointerEventData also passes the cast.
		obj.OnUpdateSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ForceLabelUpdate(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Only the instance is expected, so the count is 1.
		lua.CheckArgsCount(1);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		obj.ForceLabelUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Rebuild(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// The canvas update stage arrives as a number and is truncated and cast to CanvasUpdate
		// with no range check.
		UnityEngine.UI.CanvasUpdate arg0 = (UnityEngine.UI.CanvasUpdate)(int)lua.Translator.ToNumber(2);
		obj.Rebuild(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int LayoutComplete(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// One-argument call on the instance; nothing is pushed.
		obj.LayoutComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GraphicUpdateComplete(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		obj.GraphicUpdateComplete();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ActivateInputField(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// One-argument call on the instance; the Lua call returns no values.
		obj.ActivateInputField();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnSelect(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		// Takes BaseEventData like OnUpdateSelected, with the same two-argument check.
		obj.OnSelect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerClick(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		// Takes PointerEventData, the same type as the drag and pointer-down handlers.
		obj.OnPointerClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DeactivateInputField(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		// One-argument call, the counterpart of ActivateInputField.
		obj.DeactivateInputField();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnDeselect(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		obj.OnDeselect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnSubmit(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.UI.InputField obj = lua.Translator.ToObject<UnityEngine.UI.InputField>(1);
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
		// Same BaseEventData pattern as OnSelect and OnDeselect.
		obj.OnSubmit(arg0);
		return 0;
	}

	/// <summary>
	/// Backs Lua's == operator for these objects and pushes a single bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// The "as" cast yields null for any value that is not a UnityEngine.Object, so two such
		// values both become null and compare equal.
		UnityEngine.Object arg1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object arg2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// Unity's overloaded == is used here, so a destroyed object compares equal to null, and
		// two references to the same live object compare equal.
		bool o = arg1 == arg2;
		// Pushes the comparison result as the only return value, hence the return of 1.
		lua.Translator.Push(o);
		return 1;
	}
}
