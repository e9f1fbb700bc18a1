/*
 * Exposes Game.TextEngine.TextBlock to Lua. Regist registers a library under that name whose
 * method table maps Lua names to the static callbacks below and whose field table maps three
 * properties to getters. Each callback reads its arguments from the Lua stack through Lua.Inst's
 * translator, calls the matching TextBlock member, and returns how many values it pushed back.
 * Instance methods take the TextBlock itself as stack index 1, ahead of their own arguments.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using NLua;


public class Game_TextEngine_TextBlockWrap
{
	public Game_TextEngine_TextBlockWrap()
	{
	}
	static Type classType = typeof(Game.TextEngine.TextBlock);
	
    public static void Regist(Lua lua)
    {
        LuaMethod[] methods  =  new LuaMethod[]
        {
                        new LuaMethod("New",_CreateGame_TextEngine_TextBlock),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("SetBlockWidth", SetBlockWidth),
			new LuaMethod("SetFontColor", SetFontColor),
			new LuaMethod("show", show),
			new LuaMethod("clear", clear),
        };
        // Each field passes null as its setter, so Content, GraphicPattern and GameObject can be
        // read from Lua but not assigned.
        LuaField[] fields = new LuaField[]
        {
            		new LuaField("Content", get_Content, null),
		new LuaField("GraphicPattern", get_GraphicPattern, null),
		new LuaField("GameObject", get_GameObject, null),
        };

        lua.RegistLib("Game.TextEngine.TextBlock", typeof(Game.TextEngine.TextBlock), methods, fields, typeof(System.Object));
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateGame_TextEngine_TextBlock(LuaState L)
	{
        Lua lua = Lua.Inst;
        int count = LuaLib.LuaGetTop(L);
        // Only exactly four arguments are accepted: pattern, width, font data and color. For
        // example, New(pattern, 200, fontData, color) turns 200 into a float and pushes the new
        // TextBlock as the single result, while any other count raises a Lua error naming New.
        if (count == 4)
        {
            // The pattern may arrive as a Lua string or as a Regex already pushed from C#, and
            // ToRegex handles both.
            System.Text.RegularExpressions.Regex arg0 =  ToRegex(lua.Translator.ToAny(1));
            System.Single arg1 = (System.Single)lua.Translator.ToNumber(2);
            // A direct cast, so nil becomes null and a value of another type fails the cast.
            UnityEngine.UI.FontData arg2 =  (UnityEngine.UI.FontData)lua.Translator.ToAny(3);
            UnityEngine.Color arg3 =  lua.Translator.ToColor(4);
            
            Game.TextEngine.TextBlock obj = new Game.TextEngine.TextBlock(arg0, arg1, arg2, arg3);
            lua.Translator.PushObject(obj);

            return 1;
        }
        else
        {
            // LuaLError raises a Lua error, so control does not normally reach the return below.
            LuaLib.LuaLError(L, "invalid arguments to method: Game.TextEngine.TextBlock.New");
        }

        return 0;
	}

	/// <summary>
	/// Lua hands a graphic pattern in as a string (a Regex pushed from C# is taken as it is), and
	/// reads one back as its pattern string.
	/// </summary>
	internal static System.Text.RegularExpressions.Regex ToRegex(object pattern)
	{
		// Null stays null and a Regex is reused as it is. Anything else is cast to string and
		// compiled, so a non-string argument fails the cast and an invalid pattern makes the Regex
		// constructor throw.
		return pattern as System.Text.RegularExpressions.Regex ?? (pattern == null ? null : new System.Text.RegularExpressions.Regex((string)pattern));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
        // Ignores any arguments and pushes the shared Type, returning 1 for that one value.
        Lua.Inst.Translator.Push(classType);

        return 1;
	}



    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Content(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.TextEngine.TextBlock obj = (Game.TextEngine.TextBlock)lua.Translator.ToObject< Game.TextEngine.TextBlock>(1);
        
        // A null receiver raises a Lua error before any property is read.
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index Content on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.Content);
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GraphicPattern(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.TextEngine.TextBlock obj = (Game.TextEngine.TextBlock)lua.Translator.ToObject< Game.TextEngine.TextBlock>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index GraphicPattern on a nil(c#) value");
        }
		
        // Returns the pattern text rather than the Regex, the same form New accepts as its first
        // argument.
        lua.Translator.Push(obj.GraphicPattern.ToString());
        return 1;
	}


    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_GameObject(LuaState L)
	{
        Lua lua = Lua.Inst;
        Game.TextEngine.TextBlock obj = (Game.TextEngine.TextBlock)lua.Translator.ToObject< Game.TextEngine.TextBlock>(1);
        
        if (obj == null)
        {
			LuaLib.LuaLError(L, "attempt to index GameObject on a nil(c#) value");
        }
		
        lua.Translator.Push(obj.GameObject);
        return 1;
	}


    


    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetBlockWidth(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Two stack values are expected: the receiver and the width.
        lua.CheckArgsCount(2);
        Game.TextEngine.TextBlock obj = lua.Translator.ToObject<Game.TextEngine.TextBlock>(1);
        System.Single arg0 = (System.Single)lua.Translator.ToNumber(2);
        
        obj.SetBlockWidth( arg0);
        
        // Returns 0 because nothing is pushed, so the Lua call yields no results.
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetFontColor(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        Game.TextEngine.TextBlock obj = lua.Translator.ToObject<Game.TextEngine.TextBlock>(1);
        UnityEngine.Color arg0 = lua.Translator.ToColor(2);
        
        obj.SetFontColor( arg0);
        
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int show(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        Game.TextEngine.TextBlock obj = lua.Translator.ToObject<Game.TextEngine.TextBlock>(1);
        System.String arg0 = lua.Translator.GetString(2);
        
        obj.show( arg0);
        
        return 0;
    }

    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int clear(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Only the receiver is expected because clear takes no arguments.
        lua.CheckArgsCount(1);
        Game.TextEngine.TextBlock obj = lua.Translator.ToObject<Game.TextEngine.TextBlock>(1);
        
        obj.clear();
        
        return 0;
    }


}
