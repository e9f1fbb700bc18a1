/*
 * Registers Game.UI.UIComponent.KInputField with Lua under its full name, with InputField as the
 * trailing type, exposing only a New that raises an error, GetClassType and the __eq metamethod,
 * and no fields.
 */
using System;
using LuaLib = NLua.LuaLib;
using Lua = NorneLix.Lua;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using MonoPInvokeCallbackAttribute = AOT.MonoPInvokeCallbackAttribute;

public class Game_UI_UIComponent_KInputFieldWrap
{
	private static Type classType = typeof(Game.UI.UIComponent.KInputField);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_KInputField),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// An empty array is passed, so no properties are exposed through this wrapper.
		LuaField[] fields = new LuaField[0];

		lua.RegistLib("Game.UI.UIComponent.KInputField", typeof(Game.UI.UIComponent.KInputField), methods, fields, typeof(UnityEngine.UI.InputField));
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_UIComponent_KInputField(LuaState L)
    {
        LuaLib.LuaLError(L, "Game.UI.UIComponent.KInputField class does not have a constructor function");
        return 0;
    }



    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// Both operands go through as UnityEngine.Object, so comparing two non-Unity values yields
		// true because both become null.
		UnityEngine.Object lhs = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object rhs = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool result = lhs == rhs;
		lua.Translator.Push(result);
		return 1;
	}
}
