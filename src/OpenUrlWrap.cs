/*
 * Exposes OpenUrl to Lua, registered with UnityEngine.MonoBehaviour as its parent type. Scripts
 * can reach the static Open call, GetClassType and an __eq metamethod, but New always raises an
 * error, so instances have to come from elsewhere.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;


public class OpenUrlWrap
{
	private static Type classType = typeof(OpenUrl);

	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod( "New", _CreateOpenUrl ),
			new LuaMethod( "GetClassType", GetClassType ),
			new LuaMethod( "Open", Open ),
			new LuaMethod( "__eq", Lua_Eq ),
		};
		LuaField[] fields = new LuaField[]
		{
		};
		
		lua.RegistLib( "OpenUrl", typeof( OpenUrl ), regs, fields, typeof( UnityEngine.MonoBehaviour ) );
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int _CreateOpenUrl( LuaState L )
	{
		LuaLib.LuaLError( L, "OpenUrl class does not have a constructor function" );
		return 0;
	}



	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int GetClassType( LuaState L )
	{
		NorneLix.Lua.Inst.Translator.Push( classType );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Open( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		// The single argument is read as a string and passed to the static OpenUrl.Open.
		string url = lua.Translator.GetString(1);
		OpenUrl.Open(url);
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Lua_Eq( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 2 );

		// Same comparison as for UnityEngine.Object: non-Unity values become null, and Unity's ==
		// treats destroyed objects as null.
		UnityEngine.Object left = lua.Translator.ToObject( 1 ) as UnityEngine.Object;
		UnityEngine.Object right = lua.Translator.ToObject( 2 ) as UnityEngine.Object;
		bool ret = ( left == right );
		lua.Translator.Push( ret );
		return 1;
	}

}
