/*
 * Exposes DateTimeUtil to Lua as the library "DateTimeUtil": Regist hands RegistLib a table
 * pairing Lua names with static callbacks. Each callback reads its arguments from the Lua stack,
 * calls into DateTimeUtil and pushes the result back.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class DateTimeUtilWrap
{
    /// <summary>
    /// Computed once and pushed by GetClassType, so Lua receives the Type object for DateTimeUtil
    /// itself.
    /// </summary>
    private static System.Type classType = typeof(DateTimeUtil);


    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] funcs = new LuaMethod[]{
            new LuaMethod("New", new LuaNativeFunction(_CreateDateTimeUtil)),       
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("now_millisecond",new LuaNativeFunction(now_millisecond)),  
        };
        LuaField[] fields = new LuaField[]{
        };

        lua.RegistLib("DateTimeUtil", typeof(DateTimeUtil), funcs, fields, typeof(object));
    }
    
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int _CreateDateTimeUtil(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			int count = NLua.LuaLib.LuaGetTop(L);

            // Only a call with no arguments builds an instance. Any other argument count falls
            // through to the Lua error below.
            if (count == 0)
            {
                DateTimeUtil obj = new DateTimeUtil();
                mylua.Translator.PushObject(obj);
                return 1;
            }

            NLua.LuaLib.LuaLError(L, "invalid arguments to method: DateTimeUtil.New");
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int GetClassType(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
            mylua.Translator.Push(classType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int now_millisecond(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(0);
				double o = DateTimeUtil.now_millisecond();
				// The millisecond value goes to Lua as one number, the single result reported by
				// return 1.
				mylua.Translator.Push(o);
			return 1;
        }

}
