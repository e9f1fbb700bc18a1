/// <summary>
/// Exposes StateImage to Lua with three callable entries and two properties, Current and Alpha,
/// through lua.RegistLib, naming StateChangeable as the final type argument. Each callback gets the
/// translator from NorneLix.Lua.Inst, reads the StateImage at stack index 1, and returns the count
/// of values it pushed. Alpha crosses as a double and is stored as a float.
/// </summary>
public class Game_UI_UIComponent_StateImageWrap
{
	public Game_UI_UIComponent_StateImageWrap() {
	}
	private static System.Type classType = typeof(Game.UI.UIComponent.StateImage);
	public static void Regist( NorneLix.Lua lua ) {
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_StateImage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Current", get_Current, null),
			new LuaField("Alpha", get_Alpha, set_Alpha),
		};

		// StateChangeable fills the final type slot, the type whose own wrapper registers State,
		// Visible, Size and the other shared entries.
		lua.RegistLib("Game.UI.UIComponent.StateImage", typeof(Game.UI.UIComponent.StateImage), regs, fields, typeof(Game.UI.UIComponent.StateChangeable));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_StateImage( KeraLua.LuaState L ) {
		// New raises a Lua error, so StateImage cannot be created from scripts through this table.
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.StateImage class does not have a constructor function");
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
		Game.UI.UIComponent.StateImage obj = lua.Translator.ToObject<Game.UI.UIComponent.StateImage>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Current on a nil(c#) value");
		}
		// Current has no setter in the fields list; the cast makes Push use its UnityEngine.Object
		// overload.
		lua.Translator.Push((UnityEngine.Object)obj.Current);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateImage obj = lua.Translator.ToObject<Game.UI.UIComponent.StateImage>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Alpha on a nil(c#) value");
		}
		// Alpha is also registered by the StateChangeable wrapper; this getter reads it through a
		// StateImage reference and widens it to double.
		lua.Translator.Push((double)obj.Alpha);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Alpha( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateImage obj = lua.Translator.ToObject<Game.UI.UIComponent.StateImage>(1);
		// Narrowed to float on the way in, so a value such as 0.1 reads back as
		// 0.10000000149011612.
		obj.Alpha = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// Both operands pass through "as UnityEngine.Object" and Unity's == overload, so a
		// destroyed image compares equal to null.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
