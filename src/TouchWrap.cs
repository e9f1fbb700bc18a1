/// <summary>
/// Exposes UnityEngine.Touch to Lua under the library name "UnityEngine.Touch". Regist builds two
/// tables and passes both to RegistLib: callable methods (a constructor and a type query) and
/// read-only fields. Each field getter reads the Touch at Lua stack slot 1, pushes one property of
/// it, and reports one result. Every field has a null setter, so Lua code can read touch data
/// through this wrapper but cannot write it.
/// </summary>
public class TouchWrap
{
    public TouchWrap() { }
    /// <summary>
    /// Cached once when the class is first used; GetClassType pushes this same Type object on every
    /// call.
    /// </summary>
    static System.Type classType = typeof(UnityEngine.Touch);

	public static void Regist( NorneLix.Lua lua )
	{
		// Lua names on the left map to the static callbacks on the right; "New" is the only way
		// this wrapper builds a Touch.
		LuaMethod[] fun = new LuaMethod[]
		{
            new LuaMethod( "New", _CreateTouch),
            new LuaMethod( "GetClassType", GetClassType),
		};

		// The third argument is the setter slot, and every entry leaves it null, so no write
		// handler is registered for any field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField( "fingerId", get_fingerId, null),
			new LuaField( "position", get_position, null),
			new LuaField( "rawPosition", get_rawPosition, null),
			new LuaField( "deltaPosition", get_deltaPosition, null),
			new LuaField( "deltaTime", get_deltaTime, null),
			new LuaField( "tapCount", get_tapCount, null),
			new LuaField( "phase", get_phase, null),
			new LuaField( "pressure", get_pressure, null),
			new LuaField( "maximumPossiblePressure", get_maximumPossiblePressure, null),
			new LuaField( "type", get_type, null),
			new LuaField( "altitudeAngle", get_altitudeAngle, null),
			new LuaField( "azimuthAngle", get_azimuthAngle, null),
			new LuaField( "radius", get_radius, null),
			new LuaField( "radiusVariance", get_radiusVariance, null),
		};

		// The registered name matches the type's full .NET name, so Lua refers to the library by
		// that same dotted path.
		lua.RegistLib( "UnityEngine.Touch", typeof(UnityEngine.Touch), fun, fields);
	}

    /// <summary>
    /// Unity's AOT builds need this attribute so that native Lua can call this static method
    /// through a KeraLua.LuaNativeFunction delegate; each callback below carries it for the same
    /// reason.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int _CreateTouch(KeraLua.LuaState L)
	{
        // Every callback works through the shared NorneLix.Lua.Inst rather than the L it receives.
        var _lua = NorneLix.Lua.Inst;
        // "New" takes no constructor arguments.
        _lua.CheckArgsCount( 0);
        // Touch is a struct, so default gives all fields zeroed, for example fingerId 0 and
        // position (0, 0).
        _lua.Translator.Push( default(UnityEngine.Touch));
		// Per the Lua C API convention, the return value is the number of values pushed, here the
		// one Touch.
		return 1;
	}

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int GetClassType(KeraLua.LuaState L)
    {
        // Pushes the System.Type for Touch itself, not a Touch value.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_fingerId(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        // Because Touch is a struct, obj is a local copy of the value at stack slot 1.
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // fingerId is an int.
            _lua.Translator.Push( obj.fingerId);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_position(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // Pushes a Vector2 in screen coordinates.
            _lua.Translator.Push( obj.position);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_rawPosition(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            _lua.Translator.Push( obj.rawPosition);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_deltaPosition(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            _lua.Translator.Push( obj.deltaPosition);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_deltaTime(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // deltaTime is a float.
            _lua.Translator.Push( obj.deltaTime);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_tapCount(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            _lua.Translator.Push( obj.tapCount);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_phase(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // Pushes the TouchPhase enum value; how Translator represents enums to Lua is decided
            // inside Translator.Push.
            _lua.Translator.Push( obj.phase);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_pressure(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            _lua.Translator.Push( obj.pressure);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_maximumPossiblePressure(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            _lua.Translator.Push( obj.maximumPossiblePressure);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_type(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // Pushes a TouchType enum value.
            _lua.Translator.Push( obj.type);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_altitudeAngle(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // altitudeAngle is a float.
            _lua.Translator.Push( obj.altitudeAngle);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_azimuthAngle(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // azimuthAngle is a float.
            _lua.Translator.Push( obj.azimuthAngle);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_radius(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // radius is a float.
            _lua.Translator.Push( obj.radius);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_radiusVariance(KeraLua.LuaState L)
    {
        var _lua = NorneLix.Lua.Inst;
        var obj = _lua.Translator.ToObject<UnityEngine.Touch>( 1);
            // Like every getter, this reads from the copy made by ToObject and returns 1 for the
            // single pushed float.
            _lua.Translator.Push( obj.radiusVariance);
        return 1;
    }
}
