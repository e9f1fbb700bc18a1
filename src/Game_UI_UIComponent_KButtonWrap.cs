/*
 * Exposes Game.UI.UIComponent.KButton to Lua: Regist builds a table of method callbacks and a
 * table of property accessors and hands both to RegistLib under the type's full name. Every
 * callback follows the Lua C-function convention, reading arguments from the stack with the
 * receiving object at index 1 and returning how many values it pushed. The callbacks use the
 * translator of the shared Lua.Inst rather than the LuaState they receive, so they rely on
 * Lua.Inst being the state that calls them. Scripts cannot construct a KButton; they only work on
 * instances handed to them.
 */
using System;
using LuaLib = NLua.LuaLib;
using Lua = NorneLix.Lua;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using MonoPInvokeCallbackAttribute = AOT.MonoPInvokeCallbackAttribute;

public class Game_UI_UIComponent_KButtonWrap
{
	private static Type classType = typeof(Game.UI.UIComponent.KButton);

	public static void Regist(NorneLix.Lua lua)
	{
		// These names are what Lua scripts call; __eq is the Lua metamethod name, so == between
		// two wrapped values goes to Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_KButton),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter; only Visible has a setter, and the event and
		// Label entries pass null.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onPointerUp", get_onPointerUp, null),
			new LuaField("onPointerDown", get_onPointerDown, null),
			new LuaField("onPointerEnter", get_onPointerEnter, null),
			new LuaField("onPointerExit", get_onPointerExit, null),
			new LuaField("onClick", get_onClick, null),
			new LuaField("Label", get_Label, null),
			new LuaField("Visible", get_Visible, set_Visible),
		};

		// The trailing type is UnityEngine.UI.Button; the sibling wrappers pass UIBehaviour and
		// InputField in the same position.
		lua.RegistLib("Game.UI.UIComponent.KButton", typeof(Game.UI.UIComponent.KButton), methods, fields, typeof(UnityEngine.UI.Button));
	}


    /// <summary>
    /// MonoPInvokeCallback lets this static method be called back from native Lua code under AOT
    /// compilation; it raises an error instead of creating an object, so New from Lua never yields
    /// a KButton.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_UIComponent_KButton(LuaState L)
    {
        LuaLib.LuaLError(L, "Game.UI.UIComponent.KButton class does not have a constructor function");
        return 0;
    }



    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		// No stack arguments are read; one value is pushed, hence the return of 1.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onPointerUp(LuaState L)
	{
		var lua = Lua.Inst;
		// Index 1 is the KButton the field is read on; when it is null, a Lua error naming the
		// field is raised.
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index onPointerUp on a nil(c#) value");
		}

		// The event member is pushed as an object through PushObject; the getters for
		// onPointerDown, onPointerEnter, onPointerExit and onClick follow the same steps.
		lua.Translator.PushObject(obj.onPointerUp);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onPointerDown(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index onPointerDown on a nil(c#) value");
		}

		lua.Translator.PushObject(obj.onPointerDown);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onPointerEnter(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index onPointerEnter on a nil(c#) value");
		}

		lua.Translator.PushObject(obj.onPointerEnter);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onPointerExit(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index onPointerExit on a nil(c#) value");
		}

		lua.Translator.PushObject(obj.onPointerExit);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_onClick(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index onClick on a nil(c#) value");
		}

		lua.Translator.PushObject(obj.onClick);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Label(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		if (obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index Label on a nil(c#) value");
		}

		// The cast selects the Push overload for UnityEngine.Object, as GetChild does for its
		// GameObject result.
		lua.Translator.Push((UnityEngine.Object)obj.Label);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Visible(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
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
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		// Index 1 is the target and index 2 the value assigned from Lua, read as a boolean.
		obj.Visible = lua.Translator.ToBoolean(2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerUp(LuaState L)
	{
		var lua = Lua.Inst;
		// Two stack values are expected: the KButton at index 1 and the PointerEventData at index
		// 2.
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		// A direct cast, so a non-null value of another type throws InvalidCastException while nil
		// reaches the handler as null; the other three pointer wrappers work the same way.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerUp(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerDown(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerDown(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerEnter(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerEnter(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OnPointerExit(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnPointerExit(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetChild(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<Game.UI.UIComponent.KButton>(1);
		// Index 2 is the child name passed to KButton.GetChild; the returned GameObject is pushed
		// as the single result.
		string arg0 = lua.Translator.GetString(2);
		UnityEngine.GameObject result = obj.GetChild(arg0);
		lua.Translator.Push((UnityEngine.Object)result);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// The as casts give null for values that are not UnityEngine.Object, so two such values
		// compare equal; Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object lhs = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object rhs = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool result = lhs == rhs;
		lua.Translator.Push(result);
		return 1;
	}
}
