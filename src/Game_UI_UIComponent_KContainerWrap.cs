/*
 * Exposes Game.UI.UIComponent.KContainer to Lua in the same shape as the KButton wrapper: Regist
 * hands RegistLib four callbacks, the __eq metamethod and a read-write Visible property, with
 * UIBehaviour as the trailing type. Scripts cannot create a KContainer; they call GetChild and
 * RecalculateSize on existing instances and compare them with ==.
 */
using System;
using LuaLib = NLua.LuaLib;
using Lua = NorneLix.Lua;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using MonoPInvokeCallbackAttribute = AOT.MonoPInvokeCallbackAttribute;

public class Game_UI_UIComponent_KContainerWrap
{
	private static Type classType = typeof(Game.UI.UIComponent.KContainer);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_KContainer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("RecalculateSize", RecalculateSize),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Visible", get_Visible, set_Visible),
		};

		lua.RegistLib("Game.UI.UIComponent.KContainer", typeof(Game.UI.UIComponent.KContainer), methods, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_UIComponent_KContainer(LuaState L)
    {
        // New is registered only to raise a Lua error, so construction from Lua fails.
        LuaLib.LuaLError(L, "Game.UI.UIComponent.KContainer class does not have a constructor function");
        return 0;
    }



    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Visible(LuaState L)
	{
		var lua = Lua.Inst;
		// Index 1 is the KContainer; a null target raises a Lua error naming Visible.
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KContainer>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index Visible on a nil(c#) value");
		}

		lua.Translator.Push(obj.Visible);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_Visible(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KContainer>(1);
		// Index 2 carries the value assigned from Lua, read as a boolean.
		obj.Visible = lua.Translator.ToBoolean(2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetChild(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KContainer>(1);
		string arg0 = lua.Translator.GetString(2);
		UnityEngine.GameObject result = obj.GetChild(arg0);
		lua.Translator.Push((UnityEngine.Object)result);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RecalculateSize(LuaState L)
	{
		var lua = Lua.Inst;
		// Only the KContainer itself is expected on the stack; nothing is pushed back, so the call
		// returns 0 results.
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KContainer>(1);
		obj.RecalculateSize();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// Values that are not UnityEngine.Object become null through as, and Unity's == then
		// treats null and destroyed objects alike.
		UnityEngine.Object lhs = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object rhs = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool result = lhs == rhs;
		lua.Translator.Push(result);
		return 1;
	}
}
