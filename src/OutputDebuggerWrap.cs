/*
 * Exposes OutputDebugger to Lua with System.Object as parent type. New builds an instance only
 * when called with no arguments, and Init, Update, SetOpen and Log forward straight to static
 * members of OutputDebugger. Each static wrapper passes a fixed count to CheckArgsCount. Scripts
 * therefore call them with a dot, as in OutputDebugger.Init(), because a colon call would add the
 * receiver as an extra argument.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;


public class OutputDebuggerWrap
{
	private static Type classType = typeof(OutputDebugger);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod( "New", _CreateOutputDebugger ),
			new LuaMethod( "GetClassType", GetClassType ),
			new LuaMethod( "Init", Init ),
			new LuaMethod( "Update", Update ),
			new LuaMethod( "SetOpen", SetOpen ),
			new LuaMethod( "Log", Log ),
		};
		LuaField[] fields = new LuaField[]
		{
		};
		
		lua.RegistLib( "OutputDebugger", typeof( OutputDebugger ), regs, fields, typeof( System.Object ) );
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int _CreateOutputDebugger( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop( L );

		// Any argument to New raises a Lua error, so only the parameterless constructor can be
		// reached from scripts.
		if ( count == 0 )
		{
			OutputDebugger obj = new OutputDebugger();
			lua.Translator.PushObject( obj );
			return 1;
		}
		else
		{
			LuaLib.LuaLError( L, "invalid arguments to method: OutputDebugger.New" );
			return 0;
		}
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int GetClassType( LuaState L )
	{
		NorneLix.Lua.Inst.Translator.Push( classType );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Init( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Zero arguments are expected here, and the same holds for Update.
		lua.CheckArgsCount( 0 );

		OutputDebugger.Init();
		return 0;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Update( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 0 );

		OutputDebugger.Update();
		return 0;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int SetOpen( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		// The flag at index 1 is forwarded as the only argument to OutputDebugger.SetOpen.
		bool boo = lua.Translator.ToBoolean(1);
		OutputDebugger.SetOpen(boo);
		return 0;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Log( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Exactly two strings are required, passed on in OutputDebugger.Log's order: the log type
		// ("I", "W" or "E"), then the text.
		lua.CheckArgsCount( 2 );

		string msg = lua.Translator.GetString(1);
		string btn = lua.Translator.GetString(2);
		OutputDebugger.Log(msg, btn);
		return 0;
	}
}
