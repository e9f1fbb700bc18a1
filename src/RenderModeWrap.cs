/// <summary>
/// Exposes the UnityEngine.RenderMode enum to Lua. Regist hands the registry three value getters
/// and two helper functions under that name. Each callback ignores its state argument, pushes one
/// value through the translator of the shared Lua.Inst instance, and returns 1 as its count of
/// results.
/// </summary>
public class RenderModeWrap
{
	public RenderModeWrap() {
	}

	private static LuaField[] enums = new LuaField[] {
		new LuaField("ScreenSpaceOverlay", get_ScreenSpaceOverlay, null), 
		new LuaField("ScreenSpaceCamera", get_ScreenSpaceCamera, null), 
		new LuaField("WorldSpace", get_WorldSpace, null), 
	};
	private static LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Regist(NorneLix.Lua lua) {
		lua.RegistLib("UnityEngine.RenderMode", typeof(UnityEngine.RenderMode), methods, enums, null);
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_ScreenSpaceOverlay(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;

		lua.Translator.Push((System.Enum)UnityEngine.RenderMode.ScreenSpaceOverlay);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_ScreenSpaceCamera(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;

		lua.Translator.Push((System.Enum)UnityEngine.RenderMode.ScreenSpaceCamera);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_WorldSpace(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;

		lua.Translator.Push((System.Enum)UnityEngine.RenderMode.WorldSpace);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Pushes the Type object itself rather than an enum value.
		lua.Translator.Push(typeof(UnityEngine.RenderMode));
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int IntToEnum(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// Reads stack index 1 and truncates toward zero, so 2.7 becomes 2. Nothing checks for a
		// defined member, so 7 yields a RenderMode value with no name.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		UnityEngine.RenderMode o = (UnityEngine.RenderMode)arg0;
		lua.Translator.Push((System.Enum)o);
		return 1;
	}
}
