/*
 * Exposes the UnityEngine.ObstacleAvoidanceType enum to Lua as a library of read-only constants
 * plus GetClassType and IntToEnum, registered with no parent type. Each constant getter pushes one
 * enum member, and IntToEnum turns a Lua number back into the enum, so scripts can convert in both
 * directions.
 */
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;


public class ObstacleAvoidanceTypeWrap
{
	/// <summary>
	/// The setters are null, so scripts can read these constants but not assign them. As static
	/// initializers, both arrays are built once, before Regist first uses them.
	/// </summary>
	private static LuaField[] enums = new LuaField[]
	{
		new LuaField( "NoObstacleAvoidance", get_NoObstacleAvoidance, null ),
		new LuaField( "LowQualityObstacleAvoidance", get_LowQualityObstacleAvoidance, null ),
		new LuaField( "MedQualityObstacleAvoidance", get_MedQualityObstacleAvoidance, null ),
		new LuaField( "GoodQualityObstacleAvoidance", get_GoodQualityObstacleAvoidance, null ),
		new LuaField( "HighQualityObstacleAvoidance", get_HighQualityObstacleAvoidance, null ),
	};	

	private static LuaMethod[] methods = new LuaMethod[]
	{
		new LuaMethod( "GetClassType", GetClassType ),
		new LuaMethod( "IntToEnum", IntToEnum ),
	};


	public static void Regist(NorneLix.Lua lua)
	{
		lua.RegistLib( "UnityEngine.ObstacleAvoidanceType", typeof( UnityEngine.ObstacleAvoidanceType ), methods, enums, null );
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_NoObstacleAvoidance( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( UnityEngine.ObstacleAvoidanceType.NoObstacleAvoidance );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_LowQualityObstacleAvoidance( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( UnityEngine.ObstacleAvoidanceType.LowQualityObstacleAvoidance );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_MedQualityObstacleAvoidance( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( UnityEngine.ObstacleAvoidanceType.MedQualityObstacleAvoidance );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_GoodQualityObstacleAvoidance( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( UnityEngine.ObstacleAvoidanceType.GoodQualityObstacleAvoidance );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_HighQualityObstacleAvoidance( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( UnityEngine.ObstacleAvoidanceType.HighQualityObstacleAvoidance );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int GetClassType( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push( typeof( UnityEngine.ObstacleAvoidanceType ) );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int IntToEnum( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The number is read straight from L, truncated to int and cast with no range check, since
		// a C# enum cast accepts any int: 2.8 becomes 2, and 9 gives an enum value with no named
		// member.
		int arg0 = (int)LuaLib.LuaToNumber( L, 1 );
        UnityEngine.ObstacleAvoidanceType o = (UnityEngine.ObstacleAvoidanceType)arg0;
		lua.Translator.Push( o );
		return 1;
	}
}
