/*
 * Exposes the engine's KeyCode enum to Lua scripts as a library whose fields are key constants and
 * whose two functions work on the enum type. Regist hands two static tables to the Lua wrapper.
 * enums pairs each constant's Lua name with a native getter, and methods adds GetClassType and
 * IntToEnum. When the runtime invokes a getter, it pushes one KeyCode value through the shared
 * NorneLix.Lua.Inst translator and reports one result. Static initializers build both tables, so
 * they exist before Regist first reads them, and Regist has to run before a script looks the
 * library up.
 */
using System;
using NorneLix;
using NLua.Method;
using NLua.Event;
using NLua.Exceptions;
using KeraLua;
using NLua;
using UnityEngine;

/// <summary>
/// Holds no instance state: both fields and every method but the constructor are static, so
/// registering and serving the constants never needs an instance.
/// </summary>
public class KeyCodeWrap
{
	/// <summary>
	/// Empty, and nothing in the class reads instance data, so creating an instance has no effect
	/// on what Regist registers.
	/// </summary>
	public KeyCodeWrap()
	{
	}

	/// <summary>
	/// Holds 321 name and getter pairs, one per key constant, in the same order as the getter
	/// methods below; the third argument is null in every entry. The string is the name a script
	/// uses under UnityEngine.KeyCode, and the paired method must push the KeyCode member of that
	/// same name: a mismatch still compiles and silently hands scripts the wrong key. The getter
	/// comments cite each slot as enums[n] counting from 0, which is a position in this array and
	/// not the numeric value of the KeyCode member.
	/// </summary>
	private static LuaField[] enums =
	{
		new LuaField("None", get_None, null),
		new LuaField("Backspace", get_Backspace, null),
		new LuaField("Delete", get_Delete, null),
		new LuaField("Tab", get_Tab, null),
		new LuaField("Clear", get_Clear, null),
		new LuaField("Return", get_Return, null),
		new LuaField("Pause", get_Pause, null),
		new LuaField("Escape", get_Escape, null),
		new LuaField("Space", get_Space, null),
		new LuaField("Keypad0", get_Keypad0, null),
		new LuaField("Keypad1", get_Keypad1, null),
		new LuaField("Keypad2", get_Keypad2, null),
		new LuaField("Keypad3", get_Keypad3, null),
		new LuaField("Keypad4", get_Keypad4, null),
		new LuaField("Keypad5", get_Keypad5, null),
		new LuaField("Keypad6", get_Keypad6, null),
		new LuaField("Keypad7", get_Keypad7, null),
		new LuaField("Keypad8", get_Keypad8, null),
		new LuaField("Keypad9", get_Keypad9, null),
		new LuaField("KeypadPeriod", get_KeypadPeriod, null),
		new LuaField("KeypadDivide", get_KeypadDivide, null),
		new LuaField("KeypadMultiply", get_KeypadMultiply, null),
		new LuaField("KeypadMinus", get_KeypadMinus, null),
		new LuaField("KeypadPlus", get_KeypadPlus, null),
		new LuaField("KeypadEnter", get_KeypadEnter, null),
		new LuaField("KeypadEquals", get_KeypadEquals, null),
		new LuaField("UpArrow", get_UpArrow, null),
		new LuaField("DownArrow", get_DownArrow, null),
		new LuaField("RightArrow", get_RightArrow, null),
		new LuaField("LeftArrow", get_LeftArrow, null),
		new LuaField("Insert", get_Insert, null),
		new LuaField("Home", get_Home, null),
		new LuaField("End", get_End, null),
		new LuaField("PageUp", get_PageUp, null),
		new LuaField("PageDown", get_PageDown, null),
		new LuaField("F1", get_F1, null),
		new LuaField("F2", get_F2, null),
		new LuaField("F3", get_F3, null),
		new LuaField("F4", get_F4, null),
		new LuaField("F5", get_F5, null),
		new LuaField("F6", get_F6, null),
		new LuaField("F7", get_F7, null),
		new LuaField("F8", get_F8, null),
		new LuaField("F9", get_F9, null),
		new LuaField("F10", get_F10, null),
		new LuaField("F11", get_F11, null),
		new LuaField("F12", get_F12, null),
		new LuaField("F13", get_F13, null),
		new LuaField("F14", get_F14, null),
		new LuaField("F15", get_F15, null),
		new LuaField("Alpha0", get_Alpha0, null),
		new LuaField("Alpha1", get_Alpha1, null),
		new LuaField("Alpha2", get_Alpha2, null),
		new LuaField("Alpha3", get_Alpha3, null),
		new LuaField("Alpha4", get_Alpha4, null),
		new LuaField("Alpha5", get_Alpha5, null),
		new LuaField("Alpha6", get_Alpha6, null),
		new LuaField("Alpha7", get_Alpha7, null),
		new LuaField("Alpha8", get_Alpha8, null),
		new LuaField("Alpha9", get_Alpha9, null),
		new LuaField("Exclaim", get_Exclaim, null),
		new LuaField("DoubleQuote", get_DoubleQuote, null),
		new LuaField("Hash", get_Hash, null),
		new LuaField("Dollar", get_Dollar, null),
		new LuaField("Ampersand", get_Ampersand, null),
		new LuaField("Quote", get_Quote, null),
		new LuaField("LeftParen", get_LeftParen, null),
		new LuaField("RightParen", get_RightParen, null),
		new LuaField("Asterisk", get_Asterisk, null),
		new LuaField("Plus", get_Plus, null),
		new LuaField("Comma", get_Comma, null),
		new LuaField("Minus", get_Minus, null),
		new LuaField("Period", get_Period, null),
		new LuaField("Slash", get_Slash, null),
		new LuaField("Colon", get_Colon, null),
		new LuaField("Semicolon", get_Semicolon, null),
		new LuaField("Less", get_Less, null),
		new LuaField("Equals", get_Equals, null),
		new LuaField("Greater", get_Greater, null),
		new LuaField("Question", get_Question, null),
		new LuaField("At", get_At, null),
		new LuaField("LeftBracket", get_LeftBracket, null),
		new LuaField("Backslash", get_Backslash, null),
		new LuaField("RightBracket", get_RightBracket, null),
		new LuaField("Caret", get_Caret, null),
		new LuaField("Underscore", get_Underscore, null),
		new LuaField("BackQuote", get_BackQuote, null),
		new LuaField("A", get_A, null),
		new LuaField("B", get_B, null),
		new LuaField("C", get_C, null),
		new LuaField("D", get_D, null),
		new LuaField("E", get_E, null),
		new LuaField("F", get_F, null),
		new LuaField("G", get_G, null),
		new LuaField("H", get_H, null),
		new LuaField("I", get_I, null),
		new LuaField("J", get_J, null),
		new LuaField("K", get_K, null),
		new LuaField("L", get_L, null),
		new LuaField("M", get_M, null),
		new LuaField("N", get_N, null),
		new LuaField("O", get_O, null),
		new LuaField("P", get_P, null),
		new LuaField("Q", get_Q, null),
		new LuaField("R", get_R, null),
		new LuaField("S", get_S, null),
		new LuaField("T", get_T, null),
		new LuaField("U", get_U, null),
		new LuaField("V", get_V, null),
		new LuaField("W", get_W, null),
		new LuaField("X", get_X, null),
		new LuaField("Y", get_Y, null),
		new LuaField("Z", get_Z, null),
		new LuaField("Numlock", get_Numlock, null),
		new LuaField("CapsLock", get_CapsLock, null),
		new LuaField("ScrollLock", get_ScrollLock, null),
		new LuaField("RightShift", get_RightShift, null),
		new LuaField("LeftShift", get_LeftShift, null),
		new LuaField("RightControl", get_RightControl, null),
		new LuaField("LeftControl", get_LeftControl, null),
		new LuaField("RightAlt", get_RightAlt, null),
		new LuaField("LeftAlt", get_LeftAlt, null),
		new LuaField("LeftCommand", get_LeftCommand, null),
		new LuaField("LeftApple", get_LeftApple, null),
		new LuaField("LeftWindows", get_LeftWindows, null),
		new LuaField("RightCommand", get_RightCommand, null),
		new LuaField("RightApple", get_RightApple, null),
		new LuaField("RightWindows", get_RightWindows, null),
		new LuaField("AltGr", get_AltGr, null),
		new LuaField("Help", get_Help, null),
		new LuaField("Print", get_Print, null),
		new LuaField("SysReq", get_SysReq, null),
		new LuaField("Break", get_Break, null),
		new LuaField("Menu", get_Menu, null),
		new LuaField("Mouse0", get_Mouse0, null),
		new LuaField("Mouse1", get_Mouse1, null),
		new LuaField("Mouse2", get_Mouse2, null),
		new LuaField("Mouse3", get_Mouse3, null),
		new LuaField("Mouse4", get_Mouse4, null),
		new LuaField("Mouse5", get_Mouse5, null),
		new LuaField("Mouse6", get_Mouse6, null),
		new LuaField("JoystickButton0", get_JoystickButton0, null),
		new LuaField("JoystickButton1", get_JoystickButton1, null),
		new LuaField("JoystickButton2", get_JoystickButton2, null),
		new LuaField("JoystickButton3", get_JoystickButton3, null),
		new LuaField("JoystickButton4", get_JoystickButton4, null),
		new LuaField("JoystickButton5", get_JoystickButton5, null),
		new LuaField("JoystickButton6", get_JoystickButton6, null),
		new LuaField("JoystickButton7", get_JoystickButton7, null),
		new LuaField("JoystickButton8", get_JoystickButton8, null),
		new LuaField("JoystickButton9", get_JoystickButton9, null),
		new LuaField("JoystickButton10", get_JoystickButton10, null),
		new LuaField("JoystickButton11", get_JoystickButton11, null),
		new LuaField("JoystickButton12", get_JoystickButton12, null),
		new LuaField("JoystickButton13", get_JoystickButton13, null),
		new LuaField("JoystickButton14", get_JoystickButton14, null),
		new LuaField("JoystickButton15", get_JoystickButton15, null),
		new LuaField("JoystickButton16", get_JoystickButton16, null),
		new LuaField("JoystickButton17", get_JoystickButton17, null),
		new LuaField("JoystickButton18", get_JoystickButton18, null),
		new LuaField("JoystickButton19", get_JoystickButton19, null),
		new LuaField("Joystick1Button0", get_Joystick1Button0, null),
		new LuaField("Joystick1Button1", get_Joystick1Button1, null),
		new LuaField("Joystick1Button2", get_Joystick1Button2, null),
		new LuaField("Joystick1Button3", get_Joystick1Button3, null),
		new LuaField("Joystick1Button4", get_Joystick1Button4, null),
		new LuaField("Joystick1Button5", get_Joystick1Button5, null),
		new LuaField("Joystick1Button6", get_Joystick1Button6, null),
		new LuaField("Joystick1Button7", get_Joystick1Button7, null),
		new LuaField("Joystick1Button8", get_Joystick1Button8, null),
		new LuaField("Joystick1Button9", get_Joystick1Button9, null),
		new LuaField("Joystick1Button10", get_Joystick1Button10, null),
		new LuaField("Joystick1Button11", get_Joystick1Button11, null),
		new LuaField("Joystick1Button12", get_Joystick1Button12, null),
		new LuaField("Joystick1Button13", get_Joystick1Button13, null),
		new LuaField("Joystick1Button14", get_Joystick1Button14, null),
		new LuaField("Joystick1Button15", get_Joystick1Button15, null),
		new LuaField("Joystick1Button16", get_Joystick1Button16, null),
		new LuaField("Joystick1Button17", get_Joystick1Button17, null),
		new LuaField("Joystick1Button18", get_Joystick1Button18, null),
		new LuaField("Joystick1Button19", get_Joystick1Button19, null),
		new LuaField("Joystick2Button0", get_Joystick2Button0, null),
		new LuaField("Joystick2Button1", get_Joystick2Button1, null),
		new LuaField("Joystick2Button2", get_Joystick2Button2, null),
		new LuaField("Joystick2Button3", get_Joystick2Button3, null),
		new LuaField("Joystick2Button4", get_Joystick2Button4, null),
		new LuaField("Joystick2Button5", get_Joystick2Button5, null),
		new LuaField("Joystick2Button6", get_Joystick2Button6, null),
		new LuaField("Joystick2Button7", get_Joystick2Button7, null),
		new LuaField("Joystick2Button8", get_Joystick2Button8, null),
		new LuaField("Joystick2Button9", get_Joystick2Button9, null),
		new LuaField("Joystick2Button10", get_Joystick2Button10, null),
		new LuaField("Joystick2Button11", get_Joystick2Button11, null),
		new LuaField("Joystick2Button12", get_Joystick2Button12, null),
		new LuaField("Joystick2Button13", get_Joystick2Button13, null),
		new LuaField("Joystick2Button14", get_Joystick2Button14, null),
		new LuaField("Joystick2Button15", get_Joystick2Button15, null),
		new LuaField("Joystick2Button16", get_Joystick2Button16, null),
		new LuaField("Joystick2Button17", get_Joystick2Button17, null),
		new LuaField("Joystick2Button18", get_Joystick2Button18, null),
		new LuaField("Joystick2Button19", get_Joystick2Button19, null),
		new LuaField("Joystick3Button0", get_Joystick3Button0, null),
		new LuaField("Joystick3Button1", get_Joystick3Button1, null),
		new LuaField("Joystick3Button2", get_Joystick3Button2, null),
		new LuaField("Joystick3Button3", get_Joystick3Button3, null),
		new LuaField("Joystick3Button4", get_Joystick3Button4, null),
		new LuaField("Joystick3Button5", get_Joystick3Button5, null),
		new LuaField("Joystick3Button6", get_Joystick3Button6, null),
		new LuaField("Joystick3Button7", get_Joystick3Button7, null),
		new LuaField("Joystick3Button8", get_Joystick3Button8, null),
		new LuaField("Joystick3Button9", get_Joystick3Button9, null),
		new LuaField("Joystick3Button10", get_Joystick3Button10, null),
		new LuaField("Joystick3Button11", get_Joystick3Button11, null),
		new LuaField("Joystick3Button12", get_Joystick3Button12, null),
		new LuaField("Joystick3Button13", get_Joystick3Button13, null),
		new LuaField("Joystick3Button14", get_Joystick3Button14, null),
		new LuaField("Joystick3Button15", get_Joystick3Button15, null),
		new LuaField("Joystick3Button16", get_Joystick3Button16, null),
		new LuaField("Joystick3Button17", get_Joystick3Button17, null),
		new LuaField("Joystick3Button18", get_Joystick3Button18, null),
		new LuaField("Joystick3Button19", get_Joystick3Button19, null),
		new LuaField("Joystick4Button0", get_Joystick4Button0, null),
		new LuaField("Joystick4Button1", get_Joystick4Button1, null),
		new LuaField("Joystick4Button2", get_Joystick4Button2, null),
		new LuaField("Joystick4Button3", get_Joystick4Button3, null),
		new LuaField("Joystick4Button4", get_Joystick4Button4, null),
		new LuaField("Joystick4Button5", get_Joystick4Button5, null),
		new LuaField("Joystick4Button6", get_Joystick4Button6, null),
		new LuaField("Joystick4Button7", get_Joystick4Button7, null),
		new LuaField("Joystick4Button8", get_Joystick4Button8, null),
		new LuaField("Joystick4Button9", get_Joystick4Button9, null),
		new LuaField("Joystick4Button10", get_Joystick4Button10, null),
		new LuaField("Joystick4Button11", get_Joystick4Button11, null),
		new LuaField("Joystick4Button12", get_Joystick4Button12, null),
		new LuaField("Joystick4Button13", get_Joystick4Button13, null),
		new LuaField("Joystick4Button14", get_Joystick4Button14, null),
		new LuaField("Joystick4Button15", get_Joystick4Button15, null),
		new LuaField("Joystick4Button16", get_Joystick4Button16, null),
		new LuaField("Joystick4Button17", get_Joystick4Button17, null),
		new LuaField("Joystick4Button18", get_Joystick4Button18, null),
		new LuaField("Joystick4Button19", get_Joystick4Button19, null),
		new LuaField("Joystick5Button0", get_Joystick5Button0, null),
		new LuaField("Joystick5Button1", get_Joystick5Button1, null),
		new LuaField("Joystick5Button2", get_Joystick5Button2, null),
		new LuaField("Joystick5Button3", get_Joystick5Button3, null),
		new LuaField("Joystick5Button4", get_Joystick5Button4, null),
		new LuaField("Joystick5Button5", get_Joystick5Button5, null),
		new LuaField("Joystick5Button6", get_Joystick5Button6, null),
		new LuaField("Joystick5Button7", get_Joystick5Button7, null),
		new LuaField("Joystick5Button8", get_Joystick5Button8, null),
		new LuaField("Joystick5Button9", get_Joystick5Button9, null),
		new LuaField("Joystick5Button10", get_Joystick5Button10, null),
		new LuaField("Joystick5Button11", get_Joystick5Button11, null),
		new LuaField("Joystick5Button12", get_Joystick5Button12, null),
		new LuaField("Joystick5Button13", get_Joystick5Button13, null),
		new LuaField("Joystick5Button14", get_Joystick5Button14, null),
		new LuaField("Joystick5Button15", get_Joystick5Button15, null),
		new LuaField("Joystick5Button16", get_Joystick5Button16, null),
		new LuaField("Joystick5Button17", get_Joystick5Button17, null),
		new LuaField("Joystick5Button18", get_Joystick5Button18, null),
		new LuaField("Joystick5Button19", get_Joystick5Button19, null),
		new LuaField("Joystick6Button0", get_Joystick6Button0, null),
		new LuaField("Joystick6Button1", get_Joystick6Button1, null),
		new LuaField("Joystick6Button2", get_Joystick6Button2, null),
		new LuaField("Joystick6Button3", get_Joystick6Button3, null),
		new LuaField("Joystick6Button4", get_Joystick6Button4, null),
		new LuaField("Joystick6Button5", get_Joystick6Button5, null),
		new LuaField("Joystick6Button6", get_Joystick6Button6, null),
		new LuaField("Joystick6Button7", get_Joystick6Button7, null),
		new LuaField("Joystick6Button8", get_Joystick6Button8, null),
		new LuaField("Joystick6Button9", get_Joystick6Button9, null),
		new LuaField("Joystick6Button10", get_Joystick6Button10, null),
		new LuaField("Joystick6Button11", get_Joystick6Button11, null),
		new LuaField("Joystick6Button12", get_Joystick6Button12, null),
		new LuaField("Joystick6Button13", get_Joystick6Button13, null),
		new LuaField("Joystick6Button14", get_Joystick6Button14, null),
		new LuaField("Joystick6Button15", get_Joystick6Button15, null),
		new LuaField("Joystick6Button16", get_Joystick6Button16, null),
		new LuaField("Joystick6Button17", get_Joystick6Button17, null),
		new LuaField("Joystick6Button18", get_Joystick6Button18, null),
		new LuaField("Joystick6Button19", get_Joystick6Button19, null),
		new LuaField("Joystick7Button0", get_Joystick7Button0, null),
		new LuaField("Joystick7Button1", get_Joystick7Button1, null),
		new LuaField("Joystick7Button2", get_Joystick7Button2, null),
		new LuaField("Joystick7Button3", get_Joystick7Button3, null),
		new LuaField("Joystick7Button4", get_Joystick7Button4, null),
		new LuaField("Joystick7Button5", get_Joystick7Button5, null),
		new LuaField("Joystick7Button6", get_Joystick7Button6, null),
		new LuaField("Joystick7Button7", get_Joystick7Button7, null),
		new LuaField("Joystick7Button8", get_Joystick7Button8, null),
		new LuaField("Joystick7Button9", get_Joystick7Button9, null),
		new LuaField("Joystick7Button10", get_Joystick7Button10, null),
		new LuaField("Joystick7Button11", get_Joystick7Button11, null),
		new LuaField("Joystick7Button12", get_Joystick7Button12, null),
		new LuaField("Joystick7Button13", get_Joystick7Button13, null),
		new LuaField("Joystick7Button14", get_Joystick7Button14, null),
		new LuaField("Joystick7Button15", get_Joystick7Button15, null),
		new LuaField("Joystick7Button16", get_Joystick7Button16, null),
		new LuaField("Joystick7Button17", get_Joystick7Button17, null),
		new LuaField("Joystick7Button18", get_Joystick7Button18, null),
		new LuaField("Joystick7Button19", get_Joystick7Button19, null),
		new LuaField("Joystick8Button0", get_Joystick8Button0, null),
		new LuaField("Joystick8Button1", get_Joystick8Button1, null),
		new LuaField("Joystick8Button2", get_Joystick8Button2, null),
		new LuaField("Joystick8Button3", get_Joystick8Button3, null),
		new LuaField("Joystick8Button4", get_Joystick8Button4, null),
		new LuaField("Joystick8Button5", get_Joystick8Button5, null),
		new LuaField("Joystick8Button6", get_Joystick8Button6, null),
		new LuaField("Joystick8Button7", get_Joystick8Button7, null),
		new LuaField("Joystick8Button8", get_Joystick8Button8, null),
		new LuaField("Joystick8Button9", get_Joystick8Button9, null),
		new LuaField("Joystick8Button10", get_Joystick8Button10, null),
		new LuaField("Joystick8Button11", get_Joystick8Button11, null),
		new LuaField("Joystick8Button12", get_Joystick8Button12, null),
		new LuaField("Joystick8Button13", get_Joystick8Button13, null),
		new LuaField("Joystick8Button14", get_Joystick8Button14, null),
		new LuaField("Joystick8Button15", get_Joystick8Button15, null),
		new LuaField("Joystick8Button16", get_Joystick8Button16, null),
		new LuaField("Joystick8Button17", get_Joystick8Button17, null),
		new LuaField("Joystick8Button18", get_Joystick8Button18, null),
		new LuaField("Joystick8Button19", get_Joystick8Button19, null),
	};

	/// <summary>
	/// Holds the two callable entries of the library, given as LuaMethod objects rather than
	/// LuaField entries: GetClassType pushes the KeyCode type object and IntToEnum turns a Lua
	/// number into a KeyCode value.
	/// </summary>
	private static LuaMethod[] methods =
	{
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};
	/// <summary>
	/// Static field initializers run before this method first executes, so both arrays are complete
	/// when handed over, and every call passes the same two array instances.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// The string is the path scripts use to reach the library, and typeof(KeyCode) ties it to
		// the engine enum type. The getters push through NorneLix.Lua.Inst, not through the lua passed
		// here, so this instance is expected to be NorneLix.Lua.Inst. Otherwise, constants read in
		// this state would be pushed into a different one.
		lua.RegistLib("UnityEngine.KeyCode", typeof(KeyCode), methods, enums, null);
	}


	/// <summary>
	/// MonoPInvokeCallback marks the static method so that AOT builds can call it from native Lua
	/// code through a KeraLua.LuaNativeFunction pointer. Every getter below carries the same
	/// attribute and the same three-step body. Serves enums[0].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_None(KeraLua.LuaState L)
	{
		// The value is pushed through the shared NorneLix.Lua.Inst rather than through L. This assumes
		// the state calling the getter is the one that instance's Translator writes to. Inst must
		// already be set up before any script reads a key constant, and nothing here checks that.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The KeyCode value itself, not an integer cast from it, goes to the translator, so how
		// the constant appears on the Lua side is decided by Translator.Push for a KeyCode.
		lua.Translator.Push(KeyCode.None);
		// Under the Lua native-call contract, the returned number is how many values from the top
		// of the stack count as results; it must stay 1 while exactly one Push runs.
		return 1;
	}
	/// <summary>
	/// Serves enums[1]. The parameter L is not read here or in any other getter, so which constant
	/// comes back depends only on which callback the runtime invokes.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Backspace(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Backspace);
		return 1;
	}
	/// <summary>
	/// Serves enums[2].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Delete(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Delete);
		return 1;
	}
	/// <summary>
	/// Serves enums[3].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Tab(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Tab);
		return 1;
	}
	/// <summary>
	/// Serves enums[4].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Clear(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Clear);
		return 1;
	}
	/// <summary>
	/// Serves enums[5]; it is a separate field from KeypadEnter at enums[24], and each pushes the
	/// member of its own name.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Return(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Return);
		return 1;
	}
	/// <summary>
	/// Serves enums[6].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Pause(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Pause);
		return 1;
	}
	/// <summary>
	/// Serves enums[7].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Escape(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Escape);
		return 1;
	}
	/// <summary>
	/// Serves enums[8].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Space(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Space);
		return 1;
	}
	/// <summary>
	/// Serves enums[9]. The keypad digits Keypad0 to Keypad9 fill enums[9] to enums[18], so digit d
	/// sits at 9 + d.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad0);
		return 1;
	}
	/// <summary>
	/// Serves enums[10], 9 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad1);
		return 1;
	}
	/// <summary>
	/// Serves enums[11], 9 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad2);
		return 1;
	}
	/// <summary>
	/// Serves enums[12], 9 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad3);
		return 1;
	}
	/// <summary>
	/// Serves enums[13], 9 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad4);
		return 1;
	}
	/// <summary>
	/// Serves enums[14], 9 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad5);
		return 1;
	}
	/// <summary>
	/// Serves enums[15], 9 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad6);
		return 1;
	}
	/// <summary>
	/// Serves enums[16], 9 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad7);
		return 1;
	}
	/// <summary>
	/// Serves enums[17], 9 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad8);
		return 1;
	}
	/// <summary>
	/// Serves enums[18], 9 + 9, the last keypad digit.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Keypad9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Keypad9);
		return 1;
	}
	/// <summary>
	/// Serves enums[19]; the seven keypad operator and control keys fill enums[19] to enums[25].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadPeriod(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadPeriod);
		return 1;
	}
	/// <summary>
	/// Serves enums[20].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadDivide(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadDivide);
		return 1;
	}
	/// <summary>
	/// Serves enums[21].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadMultiply(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadMultiply);
		return 1;
	}
	/// <summary>
	/// Serves enums[22]; kept apart from Minus at enums[71], which pushes a different member.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadMinus(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadMinus);
		return 1;
	}
	/// <summary>
	/// Serves enums[23]; kept apart from Plus at enums[69].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadPlus(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadPlus);
		return 1;
	}
	/// <summary>
	/// Serves enums[24].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadEnter(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadEnter);
		return 1;
	}
	/// <summary>
	/// Serves enums[25]; kept apart from Equals at enums[77].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_KeypadEquals(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.KeypadEquals);
		return 1;
	}
	/// <summary>
	/// Serves enums[26]; the four arrow keys take enums[26] to enums[29] in up, down, right, left
	/// order.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_UpArrow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.UpArrow);
		return 1;
	}
	/// <summary>
	/// Serves enums[27].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_DownArrow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.DownArrow);
		return 1;
	}
	/// <summary>
	/// Serves enums[28].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightArrow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightArrow);
		return 1;
	}
	/// <summary>
	/// Serves enums[29].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftArrow(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftArrow);
		return 1;
	}
	/// <summary>
	/// Serves enums[30]; the block from Insert to PageDown fills enums[30] to enums[34].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Insert(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Insert);
		return 1;
	}
	/// <summary>
	/// Serves enums[31].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Home(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Home);
		return 1;
	}
	/// <summary>
	/// Serves enums[32].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_End(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.End);
		return 1;
	}
	/// <summary>
	/// Serves enums[33].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_PageUp(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.PageUp);
		return 1;
	}
	/// <summary>
	/// Serves enums[34].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_PageDown(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.PageDown);
		return 1;
	}
	/// <summary>
	/// Serves enums[35]; F1 to F15 fill enums[35] to enums[49], so key Fn sits at 34 + n.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F1);
		return 1;
	}
	/// <summary>
	/// Serves enums[36], 34 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F2);
		return 1;
	}
	/// <summary>
	/// Serves enums[37], 34 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F3);
		return 1;
	}
	/// <summary>
	/// Serves enums[38], 34 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F4);
		return 1;
	}
	/// <summary>
	/// Serves enums[39], 34 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F5);
		return 1;
	}
	/// <summary>
	/// Serves enums[40], 34 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F6);
		return 1;
	}
	/// <summary>
	/// Serves enums[41], 34 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F7);
		return 1;
	}
	/// <summary>
	/// Serves enums[42], 34 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F8);
		return 1;
	}
	/// <summary>
	/// Serves enums[43], 34 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F9);
		return 1;
	}
	/// <summary>
	/// Serves enums[44], 34 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F10);
		return 1;
	}
	/// <summary>
	/// Serves enums[45], 34 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F11);
		return 1;
	}
	/// <summary>
	/// Serves enums[46], 34 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F12);
		return 1;
	}
	/// <summary>
	/// Serves enums[47], 34 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F13);
		return 1;
	}
	/// <summary>
	/// Serves enums[48], 34 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F14);
		return 1;
	}
	/// <summary>
	/// Serves enums[49], 34 + 15, the last function key.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F15);
		return 1;
	}
	/// <summary>
	/// Serves enums[50]; the digit-row keys Alpha0 to Alpha9 fill enums[50] to enums[59], so Alpha
	/// d sits at 50 + d, apart from the keypad digits at enums[9] to enums[18].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha0);
		return 1;
	}
	/// <summary>
	/// Serves enums[51], 50 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha1);
		return 1;
	}
	/// <summary>
	/// Serves enums[52], 50 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha2);
		return 1;
	}
	/// <summary>
	/// Serves enums[53], 50 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha3);
		return 1;
	}
	/// <summary>
	/// Serves enums[54], 50 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha4);
		return 1;
	}
	/// <summary>
	/// Serves enums[55], 50 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha5);
		return 1;
	}
	/// <summary>
	/// Serves enums[56], 50 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha6);
		return 1;
	}
	/// <summary>
	/// Serves enums[57], 50 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha7);
		return 1;
	}
	/// <summary>
	/// Serves enums[58], 50 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha8);
		return 1;
	}
	/// <summary>
	/// Serves enums[59], 50 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Alpha9);
		return 1;
	}
	/// <summary>
	/// Serves enums[60]; the 27 punctuation and symbol keys run from here to BackQuote at
	/// enums[86].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Exclaim(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Exclaim);
		return 1;
	}
	/// <summary>
	/// Serves enums[61].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_DoubleQuote(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.DoubleQuote);
		return 1;
	}
	/// <summary>
	/// Serves enums[62].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Hash(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Hash);
		return 1;
	}
	/// <summary>
	/// Serves enums[63].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Dollar(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Dollar);
		return 1;
	}
	/// <summary>
	/// Serves enums[64].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Ampersand(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Ampersand);
		return 1;
	}
	/// <summary>
	/// Serves enums[65]; kept apart from DoubleQuote at enums[61] and BackQuote at enums[86].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Quote(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Quote);
		return 1;
	}
	/// <summary>
	/// Serves enums[66].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftParen(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftParen);
		return 1;
	}
	/// <summary>
	/// Serves enums[67].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightParen(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightParen);
		return 1;
	}
	/// <summary>
	/// Serves enums[68].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Asterisk(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Asterisk);
		return 1;
	}
	/// <summary>
	/// Serves enums[69].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Plus(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Plus);
		return 1;
	}
	/// <summary>
	/// Serves enums[70].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Comma(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Comma);
		return 1;
	}
	/// <summary>
	/// Serves enums[71].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Minus(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Minus);
		return 1;
	}
	/// <summary>
	/// Serves enums[72]; kept apart from KeypadPeriod at enums[19].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Period(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Period);
		return 1;
	}
	/// <summary>
	/// Serves enums[73].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Slash(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Slash);
		return 1;
	}
	/// <summary>
	/// Serves enums[74].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Colon(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Colon);
		return 1;
	}
	/// <summary>
	/// Serves enums[75].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Semicolon(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Semicolon);
		return 1;
	}
	/// <summary>
	/// Serves enums[76].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Less(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Less);
		return 1;
	}
	/// <summary>
	/// Serves enums[77]; the Lua field name is Equals, matching this static method and not the
	/// instance Equals every object has.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Equals(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Equals);
		return 1;
	}
	/// <summary>
	/// Serves enums[78].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Greater(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Greater);
		return 1;
	}
	/// <summary>
	/// Serves enums[79].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Question(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Question);
		return 1;
	}
	/// <summary>
	/// Serves enums[80].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_At(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.At);
		return 1;
	}
	/// <summary>
	/// Serves enums[81].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftBracket(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftBracket);
		return 1;
	}
	/// <summary>
	/// Serves enums[82]; kept apart from Slash at enums[73].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Backslash(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Backslash);
		return 1;
	}
	/// <summary>
	/// Serves enums[83].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightBracket(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightBracket);
		return 1;
	}
	/// <summary>
	/// Serves enums[84].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Caret(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Caret);
		return 1;
	}
	/// <summary>
	/// Serves enums[85].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Underscore(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Underscore);
		return 1;
	}
	/// <summary>
	/// Serves enums[86], the last of the symbol keys.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_BackQuote(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.BackQuote);
		return 1;
	}
	/// <summary>
	/// Serves enums[87]; letters A to Z fill enums[87] to enums[112], so a letter k places after A
	/// sits at 87 + k.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_A(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.A);
		return 1;
	}
	/// <summary>
	/// Serves enums[88], 87 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_B(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.B);
		return 1;
	}
	/// <summary>
	/// Serves enums[89], 87 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_C(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.C);
		return 1;
	}
	/// <summary>
	/// Serves enums[90], 87 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_D(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.D);
		return 1;
	}
	/// <summary>
	/// Serves enums[91], 87 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_E(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.E);
		return 1;
	}
	/// <summary>
	/// Serves enums[92], 87 + 5; a letter key, distinct from the function keys that begin with F.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_F(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.F);
		return 1;
	}
	/// <summary>
	/// Serves enums[93], 87 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_G(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.G);
		return 1;
	}
	/// <summary>
	/// Serves enums[94], 87 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_H(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.H);
		return 1;
	}
	/// <summary>
	/// Serves enums[95], 87 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_I(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.I);
		return 1;
	}
	/// <summary>
	/// Serves enums[96], 87 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_J(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.J);
		return 1;
	}
	/// <summary>
	/// Serves enums[97], 87 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_K(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.K);
		return 1;
	}
	/// <summary>
	/// Serves enums[98], 87 + 11; this method's own parameter is also named L, though neither is
	/// read.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_L(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.L);
		return 1;
	}
	/// <summary>
	/// Serves enums[99], 87 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_M(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.M);
		return 1;
	}
	/// <summary>
	/// Serves enums[100], 87 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_N(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.N);
		return 1;
	}
	/// <summary>
	/// Serves enums[101], 87 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_O(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.O);
		return 1;
	}
	/// <summary>
	/// Serves enums[102], 87 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_P(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.P);
		return 1;
	}
	/// <summary>
	/// Serves enums[103], 87 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Q(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Q);
		return 1;
	}
	/// <summary>
	/// Serves enums[104], 87 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_R(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.R);
		return 1;
	}
	/// <summary>
	/// Serves enums[105], 87 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_S(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.S);
		return 1;
	}
	/// <summary>
	/// Serves enums[106], 87 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_T(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.T);
		return 1;
	}
	/// <summary>
	/// Serves enums[107], 87 + 20.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_U(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.U);
		return 1;
	}
	/// <summary>
	/// Serves enums[108], 87 + 21.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_V(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.V);
		return 1;
	}
	/// <summary>
	/// Serves enums[109], 87 + 22.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_W(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.W);
		return 1;
	}
	/// <summary>
	/// Serves enums[110], 87 + 23.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_X(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.X);
		return 1;
	}
	/// <summary>
	/// Serves enums[111], 87 + 24.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Y(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Y);
		return 1;
	}
	/// <summary>
	/// Serves enums[112], 87 + 25, the last letter.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Z(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Z);
		return 1;
	}
	/// <summary>
	/// Serves enums[113]; the three lock keys take enums[113] to enums[115].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Numlock(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Numlock);
		return 1;
	}
	/// <summary>
	/// Serves enums[114].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_CapsLock(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.CapsLock);
		return 1;
	}
	/// <summary>
	/// Serves enums[115].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_ScrollLock(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.ScrollLock);
		return 1;
	}
	/// <summary>
	/// Serves enums[116]; modifier keys run from here to AltGr at enums[128], with the right-hand
	/// key listed before its left-hand partner for shift, control and alt.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightShift(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightShift);
		return 1;
	}
	/// <summary>
	/// Serves enums[117].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftShift(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftShift);
		return 1;
	}
	/// <summary>
	/// Serves enums[118].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightControl(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightControl);
		return 1;
	}
	/// <summary>
	/// Serves enums[119].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftControl(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftControl);
		return 1;
	}
	/// <summary>
	/// Serves enums[120].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightAlt(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightAlt);
		return 1;
	}
	/// <summary>
	/// Serves enums[121].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftAlt(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftAlt);
		return 1;
	}
	/// <summary>
	/// Serves enums[122]; LeftCommand, LeftApple and LeftWindows are three separate fields at
	/// enums[122] to enums[124], each pushing the KeyCode member of its own name.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftCommand(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftCommand);
		return 1;
	}
	/// <summary>
	/// Serves enums[123].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftApple(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftApple);
		return 1;
	}
	/// <summary>
	/// Serves enums[124].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftWindows(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.LeftWindows);
		return 1;
	}
	/// <summary>
	/// Serves enums[125]; the right-hand trio mirrors the left one at enums[125] to enums[127].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightCommand(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightCommand);
		return 1;
	}
	/// <summary>
	/// Serves enums[126].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightApple(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightApple);
		return 1;
	}
	/// <summary>
	/// Serves enums[127].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_RightWindows(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.RightWindows);
		return 1;
	}
	/// <summary>
	/// Serves enums[128], the last modifier entry.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_AltGr(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.AltGr);
		return 1;
	}
	/// <summary>
	/// Serves enums[129]; Help, Print, SysReq, Break and Menu fill enums[129] to enums[133].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Help(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Help);
		return 1;
	}
	/// <summary>
	/// Serves enums[130].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Print(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Print);
		return 1;
	}
	/// <summary>
	/// Serves enums[131].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_SysReq(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.SysReq);
		return 1;
	}
	/// <summary>
	/// Serves enums[132].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Break(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Break);
		return 1;
	}
	/// <summary>
	/// Serves enums[133].
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Menu(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Menu);
		return 1;
	}
	/// <summary>
	/// Serves enums[134]; Mouse0 to Mouse6 fill enums[134] to enums[140], so button n sits at 134 +
	/// n. They are KeyCode members like the keyboard keys and are served the same way.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse0);
		return 1;
	}
	/// <summary>
	/// Serves enums[135], 134 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse1);
		return 1;
	}
	/// <summary>
	/// Serves enums[136], 134 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse2);
		return 1;
	}
	/// <summary>
	/// Serves enums[137], 134 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse3);
		return 1;
	}
	/// <summary>
	/// Serves enums[138], 134 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse4);
		return 1;
	}
	/// <summary>
	/// Serves enums[139], 134 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse5);
		return 1;
	}
	/// <summary>
	/// Serves enums[140], 134 + 6, the last mouse button.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Mouse6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Mouse6);
		return 1;
	}
	/// <summary>
	/// Serves enums[141]; JoystickButton0 to JoystickButton19 carry no joystick number and fill
	/// enums[141] to enums[160], so button b sits at 141 + b.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton0);
		return 1;
	}
	/// <summary>
	/// Serves enums[142], 141 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton1);
		return 1;
	}
	/// <summary>
	/// Serves enums[143], 141 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton2);
		return 1;
	}
	/// <summary>
	/// Serves enums[144], 141 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton3);
		return 1;
	}
	/// <summary>
	/// Serves enums[145], 141 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton4);
		return 1;
	}
	/// <summary>
	/// Serves enums[146], 141 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton5);
		return 1;
	}
	/// <summary>
	/// Serves enums[147], 141 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton6);
		return 1;
	}
	/// <summary>
	/// Serves enums[148], 141 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton7);
		return 1;
	}
	/// <summary>
	/// Serves enums[149], 141 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton8);
		return 1;
	}
	/// <summary>
	/// Serves enums[150], 141 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton9);
		return 1;
	}
	/// <summary>
	/// Serves enums[151], 141 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton10);
		return 1;
	}
	/// <summary>
	/// Serves enums[152], 141 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton11);
		return 1;
	}
	/// <summary>
	/// Serves enums[153], 141 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton12);
		return 1;
	}
	/// <summary>
	/// Serves enums[154], 141 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton13);
		return 1;
	}
	/// <summary>
	/// Serves enums[155], 141 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton14);
		return 1;
	}
	/// <summary>
	/// Serves enums[156], 141 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton15);
		return 1;
	}
	/// <summary>
	/// Serves enums[157], 141 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton16);
		return 1;
	}
	/// <summary>
	/// Serves enums[158], 141 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton17);
		return 1;
	}
	/// <summary>
	/// Serves enums[159], 141 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton18);
		return 1;
	}
	/// <summary>
	/// Serves enums[160], 141 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_JoystickButton19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.JoystickButton19);
		return 1;
	}
	/// <summary>
	/// Serves enums[161], the start of the Joystick1 block; with j = 1 the block offset 20 × (j −
	/// 1) is 0, so button b sits at 161 + b.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[162], 161 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[163], 161 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[164], 161 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[165], 161 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[166], 161 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[167], 161 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[168], 161 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[169], 161 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[170], 161 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[171], 161 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[172], 161 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[173], 161 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[174], 161 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[175], 161 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[176], 161 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[177], 161 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[178], 161 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[179], 161 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[180], 161 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick1Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick1Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[181], the start of the Joystick2 block: 161 + 20 × 1 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[182], 161 + 20 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[183], 161 + 20 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[184], 161 + 20 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[185], 161 + 20 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[186], 161 + 20 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[187], 161 + 20 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[188], 161 + 20 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[189], 161 + 20 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[190], 161 + 20 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[191], 161 + 20 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[192], 161 + 20 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[193], 161 + 20 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[194], 161 + 20 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[195], 161 + 20 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[196], 161 + 20 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[197], 161 + 20 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[198], 161 + 20 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[199], 161 + 20 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[200], 161 + 20 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick2Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick2Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[201], the start of the Joystick3 block: 161 + 20 × 2 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[202], 161 + 40 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[203], 161 + 40 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[204], 161 + 40 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[205], 161 + 40 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[206], 161 + 40 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[207], 161 + 40 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[208], 161 + 40 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[209], 161 + 40 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[210], 161 + 40 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[211], 161 + 40 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[212], 161 + 40 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[213], 161 + 40 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[214], 161 + 40 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[215], 161 + 40 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[216], 161 + 40 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[217], 161 + 40 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[218], 161 + 40 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[219], 161 + 40 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[220], 161 + 40 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick3Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick3Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[221], the start of the Joystick4 block: 161 + 20 × 3 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[222], 161 + 60 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[223], 161 + 60 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[224], 161 + 60 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[225], 161 + 60 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[226], 161 + 60 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[227], 161 + 60 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[228], 161 + 60 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[229], 161 + 60 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[230], 161 + 60 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[231], 161 + 60 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[232], 161 + 60 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[233], 161 + 60 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[234], 161 + 60 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[235], 161 + 60 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[236], 161 + 60 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[237], 161 + 60 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[238], 161 + 60 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[239], 161 + 60 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[240], 161 + 60 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick4Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick4Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[241], the start of the Joystick5 block: 161 + 20 × 4 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[242], 161 + 80 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[243], 161 + 80 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[244], 161 + 80 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[245], 161 + 80 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[246], 161 + 80 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[247], 161 + 80 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[248], 161 + 80 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[249], 161 + 80 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[250], 161 + 80 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[251], 161 + 80 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[252], 161 + 80 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[253], 161 + 80 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[254], 161 + 80 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[255], 161 + 80 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[256], 161 + 80 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[257], 161 + 80 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[258], 161 + 80 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[259], 161 + 80 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[260], 161 + 80 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick5Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick5Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[261], the start of the Joystick6 block: 161 + 20 × 5 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[262], 161 + 100 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[263], 161 + 100 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[264], 161 + 100 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[265], 161 + 100 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[266], 161 + 100 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[267], 161 + 100 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[268], 161 + 100 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[269], 161 + 100 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[270], 161 + 100 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[271], 161 + 100 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[272], 161 + 100 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[273], 161 + 100 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[274], 161 + 100 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[275], 161 + 100 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[276], 161 + 100 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[277], 161 + 100 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[278], 161 + 100 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[279], 161 + 100 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[280], 161 + 100 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick6Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick6Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[281], the start of the Joystick7 block: 161 + 20 × 6 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[282], 161 + 120 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[283], 161 + 120 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[284], 161 + 120 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[285], 161 + 120 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[286], 161 + 120 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[287], 161 + 120 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[288], 161 + 120 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[289], 161 + 120 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[290], 161 + 120 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[291], 161 + 120 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[292], 161 + 120 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[293], 161 + 120 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[294], 161 + 120 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[295], 161 + 120 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[296], 161 + 120 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[297], 161 + 120 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[298], 161 + 120 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[299], 161 + 120 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[300], 161 + 120 + 19.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick7Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick7Button19);
		return 1;
	}
	/// <summary>
	/// Serves enums[301], the start of the Joystick8 block and the last block: 161 + 20 × 7 + 0.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button0(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button0);
		return 1;
	}
	/// <summary>
	/// Serves enums[302], 161 + 140 + 1.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button1(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button1);
		return 1;
	}
	/// <summary>
	/// Serves enums[303], 161 + 140 + 2.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button2(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button2);
		return 1;
	}
	/// <summary>
	/// Serves enums[304], 161 + 140 + 3.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button3(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button3);
		return 1;
	}
	/// <summary>
	/// Serves enums[305], 161 + 140 + 4.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button4(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button4);
		return 1;
	}
	/// <summary>
	/// Serves enums[306], 161 + 140 + 5.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button5(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button5);
		return 1;
	}
	/// <summary>
	/// Serves enums[307], 161 + 140 + 6.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button6(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button6);
		return 1;
	}
	/// <summary>
	/// Serves enums[308], 161 + 140 + 7.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button7(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button7);
		return 1;
	}
	/// <summary>
	/// Serves enums[309], 161 + 140 + 8.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button8(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button8);
		return 1;
	}
	/// <summary>
	/// Serves enums[310], 161 + 140 + 9.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button9(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button9);
		return 1;
	}
	/// <summary>
	/// Serves enums[311], 161 + 140 + 10.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button10(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button10);
		return 1;
	}
	/// <summary>
	/// Serves enums[312], 161 + 140 + 11.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button11(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button11);
		return 1;
	}
	/// <summary>
	/// Serves enums[313], 161 + 140 + 12.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button12(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button12);
		return 1;
	}
	/// <summary>
	/// Serves enums[314], 161 + 140 + 13.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button13(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button13);
		return 1;
	}
	/// <summary>
	/// Serves enums[315], 161 + 140 + 14.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button14(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button14);
		return 1;
	}
	/// <summary>
	/// Serves enums[316], 161 + 140 + 15.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button15(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button15);
		return 1;
	}
	/// <summary>
	/// Serves enums[317], 161 + 140 + 16.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button16(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button16);
		return 1;
	}
	/// <summary>
	/// Serves enums[318], 161 + 140 + 17.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button17(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button17);
		return 1;
	}
	/// <summary>
	/// Serves enums[319], 161 + 140 + 18.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button18(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button18);
		return 1;
	}
	/// <summary>
	/// Serves enums[320], 161 + 140 + 19, the last of the 321 getters and of the 321 enums entries.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int get_Joystick8Button19(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(KeyCode.Joystick8Button19);
		return 1;
	}

	/// <summary>
	/// Listed in methods, not enums. It pushes a System.Type object rather than a key value, giving
	/// a script the same type that Regist pairs with the library name.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Like the getters, this ignores any arguments on L, so every call pushes the same Type.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(KeyCode));
		// One result, the Type object.
		return 1;
	}

	/// <summary>
	/// Listed in methods. It converts a Lua number to a KeyCode, so it can reach any KeyCode value
	/// by number, including numbers that no entry in enums names.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	static int IntToEnum(KeraLua.LuaState L)
	{
		// The argument is read from L, but the result is pushed through NorneLix.Lua.Inst. Both must
		// refer to the same Lua state, or the result lands on a stack the caller never reads.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// LuaToNumber reads argument 1 as a double, and the cast truncates toward zero: 3.7
		// becomes 3 and -2.5 becomes -2. Only the first argument is read, and any further ones are
		// ignored. A number outside the int range has no defined int result under C#'s default
		// unchecked conversion.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		// Casting an int to an enum runs no check, so a number that matches no KeyCode member
		// still yields a KeyCode carrying that number; 3 and 3.9 both reach this line as 3 and
		// give the same value.
		UnityEngine.KeyCode o = (UnityEngine.KeyCode)arg0;
		// Goes through the same translator the getters use, so a number equal to a member's value
		// pushes the same typed value that reading that member's field pushes.
		lua.Translator.Push(o);
		// One result, the converted KeyCode.
		return 1;
	}
}
