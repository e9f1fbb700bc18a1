/// <summary>
/// Exposes KToggle to Lua scripts by handing two tables to lua.RegistLib: one of callable entries
/// (New, GetClassType, GetChild, __eq) and one of name, getter and setter triples for
/// onValueChanged, Label and Visible. Each callback gets the shared translator from the static
/// NorneLix.Lua.Inst and uses the passed state L only to raise errors. It reads the KToggle from
/// stack index 1 and any argument from index 2, calls the C# member, pushes any result and returns
/// how many values it pushed. Scripts can reach none of these callbacks until Regist has run on a
/// Lua instance.
/// </summary>
public class Game_UI_UIComponent_KToggleWrap
{
	public Game_UI_UIComponent_KToggleWrap() {
	}
	/// <summary>
	/// Computed once when the class is first used; GetClassType pushes this same Type object on
	/// every call.
	/// </summary>
	private static System.Type classType = typeof(Game.UI.UIComponent.KToggle);
	public static void Regist( NorneLix.Lua lua ) {
		// "__eq" is the metamethod Lua consults for ==, so comparing two of these objects in a
		// script runs Lua_Eq instead of Lua's default comparison of the two userdata.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_KToggle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Label gets null in the setter slot, so this table lets scripts read it but offers no
		// function to assign it; the other two entries work both ways.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("Label", get_Label, null),
			new LuaField("Visible", get_Visible, set_Visible),
		};

		// The final type argument is UnityEngine.UI.Toggle here; the StateImage and StateText
		// wrappers put StateChangeable in the same slot.
		lua.RegistLib("Game.UI.UIComponent.KToggle", typeof(Game.UI.UIComponent.KToggle), regs, fields, typeof(UnityEngine.UI.Toggle));
	}

	/// <summary>
	/// Under ahead-of-time compilation, native code can call a static managed method through a
	/// LuaNativeFunction only if the method carries this attribute, and every callback in this
	/// class has it.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_KToggle( KeraLua.LuaState L ) {
		// Calling New raises a Lua error, so scripts cannot create a KToggle through this table;
		// returning 0 pushes nothing.
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KToggle class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType( KeraLua.LuaState L ) {
		// The return value is the count of results left on the Lua stack, here the single Type.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onValueChanged( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index onValueChanged on a nil(c#) value");
		}
		lua.Translator.PushObject(obj.onValueChanged);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Label( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Label on a nil(c#) value");
		}
		lua.Translator.Push(obj.Label);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Visible( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Visible on a nil(c#) value");
		}
		lua.Translator.Push(obj.Visible);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_onValueChanged( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index onValueChanged on a nil(c#) value");
		}
		// The value at index 2 goes through an explicit cast, which lets a null result through and
		// throws InvalidCastException for an object of any other type.
		obj.onValueChanged = (Game.UI.UIComponent.KComponentEvent<Game.UI.UIComponent.KToggle, bool>)lua.Translator.ToAny(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Visible( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		obj.Visible = lua.Translator.ToBoolean(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetChild( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The count includes the receiver at index 1, so a script call obj:GetChild("name")
		// supplies exactly 2.
		lua.CheckArgsCount(2);
		Game.UI.UIComponent.KToggle obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggle>(1);
		System.String arg0 = lua.Translator.GetString(2);
		UnityEngine.GameObject o = obj.GetChild(arg0);
		// Casting to UnityEngine.Object picks the Push overload for that base type at compile
		// time.
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// The "as" casts turn any operand that is not a UnityEngine.Object into null, and the ==
		// below is Unity's overload, which also treats a destroyed object as equal to null; two
		// such operands therefore compare true.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
