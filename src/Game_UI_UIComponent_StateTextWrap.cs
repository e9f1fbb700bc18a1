/// <summary>
/// Exposes StateText to Lua: Regist hands lua.RegistLib callable entries for ChangeAllStateText,
/// ChangeAllStateTextAlignment and Clear, a read-only Current property and StateChangeable as the
/// final type argument. Each callback gets the translator from NorneLix.Lua.Inst, takes the
/// StateText from stack index 1 and any argument from index 2, and checks the argument count before
/// calling through. The alignment argument arrives as a Lua number and is turned into a TextAnchor
/// by integer casts.
/// </summary>
public class Game_UI_UIComponent_StateTextWrap
{
	public Game_UI_UIComponent_StateTextWrap() {
	}
	private static System.Type classType = typeof(Game.UI.UIComponent.StateText);
	public static void Regist( NorneLix.Lua lua ) {
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_StateText),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("ChangeAllStateText", ChangeAllStateText),
			new LuaMethod("ChangeAllStateTextAlignment", ChangeAllStateTextAlignment),
			new LuaMethod("Clear", Clear),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Current", get_Current, null),
		};

		// StateChangeable goes in the final type slot, as it does for StateImage.
		lua.RegistLib("Game.UI.UIComponent.StateText", typeof(Game.UI.UIComponent.StateText), regs, fields, typeof(Game.UI.UIComponent.StateChangeable));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_StateText( KeraLua.LuaState L ) {
		// Scripts calling New get a Lua error instead of a new StateText.
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.StateText class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType( KeraLua.LuaState L ) {
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Current( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateText obj = lua.Translator.ToObject<Game.UI.UIComponent.StateText>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Current on a nil(c#) value");
		}
		// Current has only a getter; casting to UnityEngine.Object selects the matching Push
		// overload.
		lua.Translator.Push((UnityEngine.Object)obj.Current);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int ChangeAllStateText( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Receiver plus the text to apply, so obj:ChangeAllStateText("OK") has the required 2
		// values.
		lua.CheckArgsCount(2);
		Game.UI.UIComponent.StateText obj = lua.Translator.ToObject<Game.UI.UIComponent.StateText>(1);
		System.String arg0 = lua.Translator.GetString(2);
		obj.ChangeAllStateText(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int ChangeAllStateTextAlignment( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		Game.UI.UIComponent.StateText obj = lua.Translator.ToObject<Game.UI.UIComponent.StateText>(1);
		// The number is truncated to int and cast to the enum without a range check: 4 gives
		// MiddleCenter, 8 gives LowerRight, and 9 produces a TextAnchor with no named member.
		UnityEngine.TextAnchor arg0 = (UnityEngine.TextAnchor)(int)lua.Translator.ToNumber(2);
		obj.ChangeAllStateTextAlignment(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Clear( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Clear takes only the receiver and pushes nothing back.
		lua.CheckArgsCount(1);
		Game.UI.UIComponent.StateText obj = lua.Translator.ToObject<Game.UI.UIComponent.StateText>(1);
		obj.Clear();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// The "as" casts make any non-Unity operand null before Unity's == compares them, so two
		// such operands are equal.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
