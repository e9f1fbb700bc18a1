/*
 * Exposes UnityEngine.Object to Lua as the library "UnityEngine.Object", registered with
 * System.Object as its parent type, with a method table, two property fields and the __tostring
 * and __eq metamethods. Callbacks read and push values through the shared NorneLix.Lua.Inst
 * translator, and use L only to count arguments or raise errors. Each callback calls the matching
 * Unity API, pushes any result and returns how many values it pushed. Where Unity has overloads,
 * the wrapper picks one from the argument count reported by LuaGetTop, and the three destroy
 * wrappers run LuaStatic.GC before handing the object to Unity.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;


public class ObjectWrap
{
	/// <summary>
	/// Type object handed to Lua by GetClassType; it is the exact UnityEngine.Object type, not the
	/// runtime type of whatever instance a script holds.
	/// </summary>
	private static Type classType = typeof(UnityEngine.Object);

	/// <summary>
	/// Lua looks methods up by the string keys given here, so renaming a key changes the Lua-side
	/// name while the C# callback stays the same.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod( "New", _CreateObject ),
			new LuaMethod( "GetClassType", GetClassType ),
			new LuaMethod( "FindObjectsOfType", FindObjectsOfType ),
			new LuaMethod( "DontDestroyOnLoad", DontDestroyOnLoad ),
			new LuaMethod( "ToString", ToString ),
			new LuaMethod( "Equals", Equals ),
			new LuaMethod( "GetHashCode", GetHashCode ),
			new LuaMethod( "GetInstanceID", GetInstanceID ),
			new LuaMethod( "Instantiate", Instantiate ),
			new LuaMethod( "FindObjectOfType", FindObjectOfType ),
			new LuaMethod( "DestroyObject", DestroyObject ),
			new LuaMethod( "DestroyImmediate", DestroyImmediate ),
			new LuaMethod( "Destroy", Destroy ),
			new LuaMethod( "__tostring", LuaToString ),
			new LuaMethod( "__eq", Lua_Eq ),
		};
		// Each field pairs a getter and a setter callback; both take the object at stack index 1,
		// and the setter takes the new value at index 2.
		LuaField[] fields = new LuaField[]
		{
			new LuaField( "name", get_name, set_name ),
			new LuaField( "hideFlags", get_hideFlags, set_hideFlags ),
		};
		
		lua.RegistLib( "UnityEngine.Object", typeof( UnityEngine.Object ), regs, fields, typeof( System.Object ) );
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int _CreateObject( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Only the zero-argument form is supported; any argument turns the call into a Lua error
		// instead of a construction.
		int count = LuaLib.LuaGetTop( L );

		if ( count == 0 )
		{
			UnityEngine.Object obj = new UnityEngine.Object();
			lua.Translator.Push( obj );
			return 1;
		}
		else
		{
			LuaLib.LuaLError( L, "invalid arguments to method: Object.New" );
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
	private static int get_name( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The object whose property is read sits at stack index 1.
		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>( 1 );
		
		// Because obj is typed as UnityEngine.Object, this == uses Unity's overloaded comparison,
		// so an object that has already been destroyed also takes the error path, not only a
		// missing value.
		if ( obj == null )
		{
			LuaLib.LuaLError( L, "attempt to index name on a nil(c#) value" ); 
		}
		
		lua.Translator.Push( obj.name );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int get_hideFlags( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>( 1 );
		
		if ( obj == null )
		{
			LuaLib.LuaLError( L, "attempt to index hideFlags on a nil(c#) value" ); 
		}
		
		lua.Translator.Push( obj.hideFlags );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int set_name( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>( 1 );
		obj.name = lua.Translator.ToString( 2 );
		return 0;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int set_hideFlags( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>( 1 );
		// The Lua number is truncated to int before the enum cast, so 2.9 becomes 2; combined
		// flags are passed as the sum of their numeric values.
		obj.hideFlags = (HideFlags)(int)lua.Translator.ToNumber( 2 );
		return 0;
	}



	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int LuaToString( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The untyped ToObject accepts any C# object, so this metamethod prints whatever ToString
		// the runtime type provides; a null result yields the fixed fallback text instead of an
		// error.
		object obj = lua.Translator.ToObject( 1 );

		if ( obj != null )
		{
			lua.Translator.Push( obj.ToString() );
		}
		else
		{
			lua.Translator.Push( "Table: UnityEngine.Object" );
		}

		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int FindObjectsOfType( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		// The single argument must resolve through ToType to a System.Type; the whole result array
		// is pushed back as one Lua value.
		System.Type type = lua.Translator.ToType( 1 );
		UnityEngine.Object[] ret = UnityEngine.Object.FindObjectsOfType(type);
		lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int DontDestroyOnLoad( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		// The direct cast throws InvalidCastException when index 1 holds a C# value that is not a
		// UnityEngine.Object.
		UnityEngine.Object target = (UnityEngine.Object)lua.Translator.ToAny(1);
		UnityEngine.Object.DontDestroyOnLoad(target);
		return 0;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int ToString( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The one argument is the object itself, supplied either by a colon call such as
		// obj:ToString() or passed explicitly; GetHashCode and GetInstanceID take it the same way.
		lua.CheckArgsCount( 1 );

		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>(1);
		string ret = obj.ToString();
		lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Equals( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 2 );

		UnityEngine.Object obj = lua.Translator.ToAny(1) as UnityEngine.Object;
		object o = lua.Translator.ToAny(2);
		// The as cast turns non-Unity values into null, and Unity's != treats destroyed objects as
		// null, so for such a first argument the result is true only when the second is null;
		// otherwise Object.Equals decides. Example: a destroyed object compared with a null second
		// value gives true.
		bool ret = (obj != null) ? obj.Equals(o) : (o == null);
	    lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int GetHashCode( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>(1);
		int ret = obj.GetHashCode();
		lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int GetInstanceID( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		UnityEngine.Object obj = lua.Translator.ToObject<UnityEngine.Object>(1);
		int ret = obj.GetInstanceID();
		lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Instantiate( LuaState L )
	{
		// Argument count selects the overload: 1 clones the original, and 3 clones it at the
		// Vector3 position and Quaternion rotation read from indexes 2 and 3. Any other count,
		// including 2, raises a Lua error.
		int count = NLua.LuaLib.LuaGetTop( L );
		NorneLix.Lua lua = NorneLix.Lua.Inst;
	
		if ( count == 1 )
		{
			UnityEngine.Object target = (UnityEngine.Object)lua.Translator.ToAny(1);
			UnityEngine.Object ret = UnityEngine.Object.Instantiate(target);
			lua.Translator.Push( ret );
			return 1;
		}
		else if ( count == 3 )
		{
			UnityEngine.Object original = (UnityEngine.Object)lua.Translator.ToAny(1);
			UnityEngine.Vector3 position = lua.Translator.ToVector3(2);
			UnityEngine.Quaternion rotation = lua.Translator.ToQuaternion(3);
			UnityEngine.Object ret = UnityEngine.Object.Instantiate(original, position, rotation);
			lua.Translator.Push( ret );
			return 1;
		}
		else
		{
			LuaLib.LuaLError( L, "invalid arguments to method: Object.Instantiate" );
			return 0;
		}
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int FindObjectOfType( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 1 );

		System.Type type = lua.Translator.ToType( 1 );
		// Unlike FindObjectsOfType, this pushes only the single object Unity returns for the type.
		UnityEngine.Object ret = UnityEngine.Object.FindObjectOfType(type);
		lua.Translator.Push( ret );
		return 1;
	}

	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Lua_Eq( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 2 );

		// The as casts turn non-Unity values into null before Unity's overloaded == runs, so a
		// destroyed object compares equal to a value that is not a UnityEngine.Object.
		UnityEngine.Object left = lua.Translator.ToObject( 1 ) as UnityEngine.Object;
		UnityEngine.Object right = lua.Translator.ToObject( 2 ) as UnityEngine.Object;
		bool ret = ( left == right );
		lua.Translator.Push( ret );
		return 1;
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int DestroyObject( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Count 1 destroys at Unity's normal point, and count 2 adds a delay in seconds from index
		// 2. In both forms LuaStatic.GC runs after the arguments are read and before Unity
		// receives the object.
		int count = LuaLib.LuaGetTop( L );

		if ( count == 1 )
		{
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			LuaStatic.GC( L );
			UnityEngine.Object.DestroyObject(obj);
			return 0;
		}
		else if ( count == 2 )
		{
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			float t = (float)lua.Translator.ToNumber(2);
			LuaStatic.GC( L );
			UnityEngine.Object.DestroyObject(obj, t);
			return 0;
		}
		else 
		{
			LuaLib.LuaLError( L, "invalid arguments to method: Object.DestroyObject" );
			return 0;
		}
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int DestroyImmediate( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop( L );

		if ( count == 1 )
		{
			// Unlike Destroy, DestroyImmediate removes the object within this call; the optional
			// boolean at index 2 is passed on as allowDestroyingAssets.
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			LuaStatic.GC( L );
			UnityEngine.Object.DestroyImmediate(obj);
			return 0;
		}
		else if ( count == 2 )
		{
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			bool allowDestroyingAssets = lua.Translator.ToBoolean(2);
			LuaStatic.GC( L );
			UnityEngine.Object.DestroyImmediate(obj, allowDestroyingAssets);
			return 0;
		}
		else 
		{
			LuaLib.LuaLError( L, "invalid arguments to method: Object.DestroyImmediate" );
			return 0;
		}
	}


	[MonoPInvokeCallback( typeof( LuaNativeFunction ) )]
	private static int Destroy( LuaState L )
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop( L );

		if ( count == 1 )
		{
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			LuaStatic.GC( L );
			UnityEngine.Object.Destroy(obj);
			return 0;
		}
		else if ( count == 2 )
		{
			UnityEngine.Object obj = (UnityEngine.Object)lua.Translator.ToAny(1);
			// The delay is narrowed from the Lua number to float; for example Destroy(obj, 2.5)
			// asks Unity to remove obj 2.5 seconds later.
			float t = (float)lua.Translator.ToNumber(2);
			LuaStatic.GC( L );
			UnityEngine.Object.Destroy(obj, t);
			return 0;
		}
		else 
		{
			LuaLib.LuaLError( L, "invalid arguments to method: Object.Destroy" );
			return 0;
		}
	}
}
