/// <summary>
/// Binds Game.UI.UIComponent.KProgressBar to Lua with KContainer as the base type. The binding
/// offers an error-only New, a GetClassType lookup, UnityEngine.Object equality, and two read-write
/// fields, Percent and Value. Each callback finds the instance in Lua slot 1 through the shared
/// translator. Getters push the property and return 1, while setters read slot 2 and return 0. Both
/// getters and both setters raise a Lua error naming the field when the instance is null.
/// </summary>
public class Game_UI_UIComponent_KProgressBarWrap
{
	public Game_UI_UIComponent_KProgressBarWrap()
	{
	}

	private static System.Type classType = typeof(Game.UI.UIComponent.KProgressBar);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateGame_UI_UIComponent_KProgressBar),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]{
		new LuaField("Percent", get_Percent, set_Percent),
		new LuaField("Value", get_Value, set_Value),
		};

		lua.RegistLib("Game.UI.UIComponent.KProgressBar", typeof(Game.UI.UIComponent.KProgressBar), methods, fields, typeof(Game.UI.UIComponent.KContainer));
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_KProgressBar(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KProgressBar class does not have a constructor function");
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	

	
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Percent(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KProgressBar returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KProgressBar>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Percent on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.Percent);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Value(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KProgressBar returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KProgressBar>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Value on a nil(c#) value");
		}
		// Value is widened to double for the push, and set_Value narrows the Lua number back to
		// Single. A value of 0.1 therefore reads back as about 0.100000001.
		Lua_Inst.Translator.Push((double)returnValue.Value);
		return 1;
	}
		
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Percent(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		
		Game.UI.UIComponent.KProgressBar obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KProgressBar>(1);
		if(obj == null) {
			NLua.LuaLib.LuaLError(L, "attempt to set Percent on a nil(c#) value");
		}
		// Percent is an Int32, so a fractional number truncates; 42.9 sets 42.
		obj.Percent = (System.Int32)Lua_Inst.Translator.ToNumber(2);
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Value(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		
		Game.UI.UIComponent.KProgressBar obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KProgressBar>(1);
		if(obj == null) {
			NLua.LuaLib.LuaLError(L, "attempt to set Value on a nil(c#) value");
		}
		obj.Value = (System.Single)Lua_Inst.Translator.ToNumber(2);
		return 0;
	}
	

	/// <summary>
	/// Equality compares both slots as UnityEngine.Object, so a destroyed bar equals nil-converted
	/// values.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
        Lua_Inst.CheckArgsCount(2);
        UnityEngine.Object arg0 = Lua_Inst.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object arg1 = Lua_Inst.Translator.ToObject(2) as UnityEngine.Object;
        bool o = arg0 == arg1;
        Lua_Inst.Translator.Push(o);
        return 1;
	}
}
