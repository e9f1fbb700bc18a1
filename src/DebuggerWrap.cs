/*
 * Exposes the static Debugger logging and drawing calls to Lua under the library name "Debugger".
 * Regist maps each Lua-visible name to a static callback marked MonoPInvokeCallback, the attribute
 * AOT platforms require on methods invoked from native code. Each callback fetches the shared
 * NorneLix.Lua.Inst and converts stack slots to C# values through its Translator. It then forwards
 * them to Debugger and returns how many values it left for Lua; every callback here except
 * GetClassType returns 0.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class DebuggerWrap
{
    private static System.Type classType = typeof(Debugger);


    public static void Regist(NorneLix.Lua lua)
    {
        LuaMethod[] funcs = new LuaMethod[]{
            new LuaMethod("New", new LuaNativeFunction(_CreateDebugger)),       
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("Log",new LuaNativeFunction(Log)),  
            new LuaMethod("LogWarning",new LuaNativeFunction(LogWarning)),  
            new LuaMethod("LogError",new LuaNativeFunction(LogError)),  
            new LuaMethod("Info",new LuaNativeFunction(Info)),  
            new LuaMethod("DrawLine",new LuaNativeFunction(DrawLine)),  
            new LuaMethod("DrawPoint",new LuaNativeFunction(DrawPoint)),  
        };

        lua.RegistLib("Debugger", typeof(Debugger), funcs, null, null);
    }
    
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int _CreateDebugger(KeraLua.LuaState L)
        {
            // New stays registered but always raises this error, so Lua code cannot build a
            // Debugger instance.
            NLua.LuaLib.LuaLError(L, "Debugger class does not have a constructor function");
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
        static int Log(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
				// LuaGetTop gives the number of arguments Lua passed. For Log("hp {0}", 5, 7) it
				// is 3.
				int args = NLua.LuaLib.LuaGetTop(L);
            
            System.String arg0 = mylua.Translator.GetString(1);
			// Everything after the first argument is gathered starting at index 2, with args-1 as
			// the count. For the call above that is the two values 5 and 7; a call with only the
			// string asks for zero.
			System.Object[] objs1 = mylua.Translator.ToAll(2,args-1);
            Debugger.Log(arg0,objs1);
			return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int LogWarning(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
				// Uses the same layout as Log: a string at index 1 and the remaining args-1 values
				// collected into an object array.
				int args = NLua.LuaLib.LuaGetTop(L);
            
            System.String arg0 = mylua.Translator.GetString(1);
			System.Object[] objs1 = mylua.Translator.ToAll(2,args-1);
            Debugger.LogWarning(arg0,objs1);
			return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int LogError(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
				// The first argument is read as a string, and the count of the rest again comes
				// from LuaGetTop minus one.
				int args = NLua.LuaLib.LuaGetTop(L);
            
            System.String arg0 = mylua.Translator.GetString(1);
			System.Object[] objs1 = mylua.Translator.ToAll(2,args-1);
            Debugger.LogError(arg0,objs1);
			return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int Info(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
				int args = NLua.LuaLib.LuaGetTop(L);
            
            System.String arg0 = mylua.Translator.GetString(1);
			System.Object[] objs1 = mylua.Translator.ToAll(2,args-1);
            Debugger.Info(arg0,objs1);
			return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int DrawLine(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			// Three arguments are expected: two positions read as Vector3 and a Color.
			mylua.CheckArgsCount(3);

            UnityEngine.Vector3 arg0 = mylua.Translator.ToVector3(1);
            UnityEngine.Vector3 arg1 = mylua.Translator.ToVector3(2);
            UnityEngine.Color arg2 = mylua.Translator.ToColor(3);
            Debugger.DrawLine(arg0,arg1,arg2);
			return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int DrawPoint(KeraLua.LuaState L)
        {
			int count = NLua.LuaLib.LuaGetTop(L);
            NorneLix.Lua mylua = NorneLix.Lua.Inst;

            // The argument count picks the Debugger.DrawPoint overload. Two arguments pass the
            // position and a number; three add a color. ToNumber's value is narrowed to float for
            // the second parameter in both cases.
            if(count == 2)
            {
            UnityEngine.Vector3 arg0 = mylua.Translator.ToVector3(1);
            System.Single arg1 = (float)mylua.Translator.ToNumber(2);
            Debugger.DrawPoint(arg0,arg1);
			return 0;
            }
			else if(count == 3)
			{
            UnityEngine.Vector3 arg0 = mylua.Translator.ToVector3(1);
            System.Single arg1 = (float)mylua.Translator.ToNumber(2);
            UnityEngine.Color arg2 = mylua.Translator.ToColor(3);
            Debugger.DrawPoint(arg0,arg1,arg2);
			return 0;
			}
			
			// Any other count, such as zero, one or four, ends in this Lua error, and no drawing
			// happens.
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: Debugger.DrawPoint");
			return 0;
        }

}
