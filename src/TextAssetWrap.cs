/*
 * Binds UnityEngine.TextAsset to Lua and registers it with UnityEngine.Object as its base type.
 * Regist builds fresh method and field tables on each call. They hold a constructor that accepts
 * only zero arguments, a type lookup, string conversion, equality, and getters for text and bytes
 * with no setters. The getters take the TextAsset from stack index 1 and raise a Lua error with a
 * descriptive message when ToObject returns null.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;
using NLua;

public class TextAssetWrap
{

    private static Type classType = typeof(UnityEngine.TextAsset);
    public static void Regist(Lua lua)
    {
                LuaMethod[] methods = new LuaMethod[]
                {
                    new LuaMethod("New",_CreateTextAsset),
                    new LuaMethod("GetClassType", GetClassType),
				    new LuaMethod("ToString", ToString),
				    new LuaMethod("__tostring", LuaToString),
                    new LuaMethod("__eq", Lua_Eq),
                };

                LuaField[] fields = new LuaField[]
                {
                    new LuaField("text", get_text, null),
                    new LuaField("bytes", get_bytes, null),
                };

        lua.RegistLib("UnityEngine.TextAsset", typeof(UnityEngine.TextAsset), methods, fields, typeof(UnityEngine.Object));
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateTextAsset(LuaState L)
    {
        Lua lua = Lua.Inst;
        // LuaGetTop gives the number of arguments Lua passed, and any count other than zero falls
        // through to the error below.
        int count = LuaLib.LuaGetTop(L);
		if(count == 0)
		{
			UnityEngine.TextAsset obj = new UnityEngine.TextAsset();
            lua.Translator.Push(obj);
            return 1;
        }
        LuaLib.LuaLError(L, "invalid arguments to method: TextAsset.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
			
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_text(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		UnityEngine.TextAsset o = lua.Translator.ToObject<UnityEngine.TextAsset>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index text on a nil(c#) value");    	
		}
		lua.Translator.Push(o.text);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_bytes(LuaState L)
    {
        Lua lua = Lua.Inst;
		
		UnityEngine.TextAsset o = lua.Translator.ToObject<UnityEngine.TextAsset>(1);	
		if (o == null) 
        {		
			LuaLib.LuaLError(L, "attempt to index bytes on a nil(c#) value");    	
		}
        lua.Translator.Push(o.bytes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int LuaToString(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Unlike ToString, this __tostring handler accepts any object at index 1. When that object
        // is null it pushes a fixed label instead of calling ToString on it.
        object obj = lua.Translator.ToObject(1);
        if(obj != null)
        {
            lua.Translator.Push(obj.ToString());
        }
        else
        {
            lua.Translator.Push("Table: UnityEngine.TextAsset");
        }
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToString(LuaState L)
    {
        Lua lua = Lua.Inst;

		lua.CheckArgsCount(1);
        UnityEngine.TextAsset obj = lua.Translator.ToObject<UnityEngine.TextAsset>(1);
        string o = obj.ToString();
        lua.Translator.Push(o);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;

        lua.CheckArgsCount(2);
        // The as casts turn any value that is not a UnityEngine.Object into null. The comparison
        // then uses Unity's overloaded equality, under which a destroyed object equals null, so
        // two non-Unity values compare as true.
        UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        lua.Translator.Push(o);
        return 1;
    }
}
