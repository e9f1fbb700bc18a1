/// <summary>
/// Exposes UnityEngine.RaycastHit to Lua as the library "UnityEngine.RaycastHit", with a
/// zero-argument constructor, a type accessor and one getter/setter pair per field. Each accessor
/// reads the hit from Lua stack index 1 through the shared Translator of NorneLix.Lua.Inst. Because
/// RaycastHit is a struct, ToObject yields a local copy. Getters push one field of that copy.
/// Setters change the copy and hand it back with SetValue so the Lua-side value picks up the
/// change. Regist must run against a Lua instance before any of these callbacks can be reached from
/// scripts.
/// </summary>
public class RaycastHitWrap {
	public RaycastHitWrap() {
	}
	/// <summary>
	/// Cached once per AppDomain so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.RaycastHit);
	/// <summary>
	/// Builds the method and field tables and registers them under the Lua name
	/// "UnityEngine.RaycastHit"; a second call would register the same tables again.
	/// </summary>
	public static void Regist(NorneLix.Lua lua) {
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateRaycastHit),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Entries whose setter is null are read-only from Lua: only point, normal,
		// barycentricCoordinate and distance can be assigned.
		LuaField[] fields = new LuaField[] {
			new LuaField("point", get_point, set_point),
			new LuaField("normal", get_normal, set_normal),
			new LuaField("barycentricCoordinate", get_barycentricCoordinate, set_barycentricCoordinate),
			new LuaField("distance", get_distance, set_distance),
			new LuaField("triangleIndex", get_triangleIndex, null),
			new LuaField("textureCoord", get_textureCoord, null),
			new LuaField("textureCoord2", get_textureCoord2, null),
			new LuaField("lightmapCoord", get_lightmapCoord, null),
			new LuaField("collider", get_collider, null),
			new LuaField("rigidbody", get_rigidbody, null),
			new LuaField("transform", get_transform, null),
		};

		// The last argument is null here, whereas RectTransformWrap passes a type in this
		// position.
		lua.RegistLib("UnityEngine.RaycastHit", typeof(UnityEngine.RaycastHit), regs, fields, null);
	}


	/// <summary>
	/// The attribute lets AOT platforms such as IL2CPP call this static method as a native Lua
	/// callback; the returned int is the number of values left on the Lua stack for the caller.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateRaycastHit(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// New takes no arguments, so scripts always start from a zeroed struct and fill it through
		// the setters.
		lua.CheckArgsCount( 0);
		lua.Translator.Push( new UnityEngine.RaycastHit());
		return 1;
	}

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_point(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// ToObject returns a copy of the struct, so reading a field here never alters the value
		// Lua holds.
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.point);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_normal(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.normal);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_barycentricCoordinate(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.barycentricCoordinate);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_distance(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		// Widened to double before pushing, matching the double-precision number type that
		// ToNumber reads back in set_distance.
		lua.Translator.Push((double)obj.distance);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_triangleIndex(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.triangleIndex);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_textureCoord(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.textureCoord);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_textureCoord2(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.textureCoord2);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_lightmapCoord(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.lightmapCoord);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_collider(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.collider);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_rigidbody(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.rigidbody);
		return 1;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_transform(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		lua.Translator.Push(obj.transform);
		return 1;
	}

    /// <summary>
    /// Setters receive the hit at index 1 and the new value at index 2 and return 0 because they
    /// push nothing.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_point(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// obj is a copy, so the assignment below changes only this local until it is written back.
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		obj.point = lua.Translator.ToVector3(2);
		// Without this write-back the new point would be lost when the method returns, because
		// only the local copy was changed.
		lua.Translator.SetValue(1, obj);
		return 0;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_normal(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		obj.normal = lua.Translator.ToVector3(2);
		lua.Translator.SetValue(1, obj);
		return 0;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_barycentricCoordinate(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		obj.barycentricCoordinate = lua.Translator.ToVector3(2);
		lua.Translator.SetValue(1, obj);
		return 0;
	}
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_distance(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RaycastHit obj = lua.Translator.ToObject<UnityEngine.RaycastHit>(1);
		// The Lua number is narrowed to float, so precision beyond float (about seven significant
		// digits) is dropped.
		obj.distance = (float)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, obj);
		return 0;
	}
}
