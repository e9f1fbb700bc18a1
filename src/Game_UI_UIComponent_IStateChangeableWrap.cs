/*
 * Exposes the Game.UI.UIComponent.IStateChangeable interface to Lua so scripts can read and assign
 * State on any object implementing it. No base type is registered, and New always raises an error,
 * so instances come from C#.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using NLua;


public class Game_UI_UIComponent_IStateChangeableWrap
{
	public Game_UI_UIComponent_IStateChangeableWrap()
	{
	}
	static Type classType = typeof(Game.UI.UIComponent.IStateChangeable);
	
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods  =  new LuaMethod[]
        {
                        new LuaMethod("New",_CreateGame_UI_UIComponent_IStateChangeable),
			new LuaMethod("GetClassType", GetClassType),
        };
        LuaField[] fields = new LuaField[]
        {
            		new LuaField("State", get_State, set_State),
        };

        lua.RegistLib("Game.UI.UIComponent.IStateChangeable", typeof(Game.UI.UIComponent.IStateChangeable), methods, fields, null);
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_UI_UIComponent_IStateChangeable(LuaState L)
	{
        // An interface cannot be instantiated, so this only raises a Lua error.
        LuaLib.LuaLError(L, "Game.UI.UIComponent.IStateChangeable class does not have a constructor function");
        return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
        Lua.Inst.Translator.Push(classType);

        return 1;
	}



    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_State(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.UIComponent.IStateChangeable obj = (Game.UI.UIComponent.IStateChangeable)lua.Translator.ToObject< Game.UI.UIComponent.IStateChangeable>(1);
        
        // A null receiver raises a Lua error before State is read.
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index State on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.State);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_State(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.UI.UIComponent.IStateChangeable obj = (Game.UI.UIComponent.IStateChangeable)lua.Translator.ToObject< Game.UI.UIComponent.IStateChangeable>(1);
        
        // Index 1 is the receiver and index 2 the new value, which ToString converts so State is
        // assigned a string.
        obj.State = lua.Translator.ToString(2);
        return 0;
	}


    



}
