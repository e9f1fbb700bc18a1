/// <summary>
/// Binds Game.UI.UIComponent.KScaleButton to Lua with KButton as the base type, adding no fields at
/// this level. Lua can forward pointer-down and pointer-up events to the button: each call takes
/// the button in slot 1 and a PointerEventData in slot 2, passes the data on and pushes nothing.
/// New raises a Lua error, GetClassType pushes the type, and __eq compares both operands as
/// UnityEngine.Object.
/// </summary>
public class Game_UI_UIComponent_KScaleButtonWrap
{
	public Game_UI_UIComponent_KScaleButtonWrap()
	{
	}

	private static System.Type classType = typeof(Game.UI.UIComponent.KScaleButton);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateGame_UI_UIComponent_KScaleButton),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("OnPointerDown", OnPointerDown),
		new LuaMethod("OnPointerUp", OnPointerUp),
		new LuaMethod("__eq", Lua_Eq),
		};
		
		// Left empty because no fields are registered for this type itself.
		LuaField[] fields = new LuaField[]{
		};

		lua.RegistLib("Game.UI.UIComponent.KScaleButton", typeof(Game.UI.UIComponent.KScaleButton), methods, fields, typeof(Game.UI.UIComponent.KButton));
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_KScaleButton(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KScaleButton class does not have a constructor function");
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerDown(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(2);
		Game.UI.UIComponent.KScaleButton context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KScaleButton>(1);
		// ToAny returns an object, which is cast directly to PointerEventData. A value of another
		// type makes the cast throw.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)Lua_Inst.Translator.ToAny(2);
		context.OnPointerDown(arg0);
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int OnPointerUp(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(2);
		Game.UI.UIComponent.KScaleButton context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KScaleButton>(1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)Lua_Inst.Translator.ToAny(2);
		context.OnPointerUp(arg0);
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
        Lua_Inst.CheckArgsCount(2);
        // A value that is not a UnityEngine.Object becomes null here, so two such values compare
        // equal.
        UnityEngine.Object arg0 = Lua_Inst.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object arg1 = Lua_Inst.Translator.ToObject(2) as UnityEngine.Object;
        bool o = arg0 == arg1;
        Lua_Inst.Translator.Push(o);
        return 1;
	}
}
