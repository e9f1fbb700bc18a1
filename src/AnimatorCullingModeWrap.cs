/*
 * Exposes the AnimatorCullingMode enum to Lua. Regist passes three constant getters and two helper
 * functions to RegistLib under its dotted name. Each callback pushes one value through the shared
 * Lua.Inst translator and returns 1, the count of results left on the Lua stack.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;
public class AnimatorCullingModeWrap {
	public AnimatorCullingModeWrap () {
	}
	
	static LuaField[] enums = new LuaField[] {
		new LuaField ("AlwaysAnimate", get_AlwaysAnimate, null),
		new LuaField ("CullUpdateTransforms", get_CullUpdateTransforms, null),
		new LuaField ("CullCompletely", get_CullCompletely, null),
	};
	
	static LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod ("GetClassType", GetClassType),
		new LuaMethod ("IntToEnum", IntToEnum),
	};
	
	public static void Regist (Lua lua) {
		lua.RegistLib ("UnityEngine.AnimatorCullingMode", typeof(UnityEngine.AnimatorCullingMode), methods, enums, null);
	}
	
	[MonoPInvokeCallback (typeof(LuaNativeFunction))]
	static int get_AlwaysAnimate (LuaState L) {
		Lua lua = Lua.Inst;
		// The constant is boxed as Enum before pushing, the same way IntToEnum pushes its result.
		lua.Translator.Push ((Enum) UnityEngine.AnimatorCullingMode.AlwaysAnimate);
		return 1;
	}
	
	[MonoPInvokeCallback (typeof(LuaNativeFunction))]
	static int get_CullUpdateTransforms (LuaState L) {
		Lua lua = Lua.Inst;
		lua.Translator.Push ((Enum) UnityEngine.AnimatorCullingMode.CullUpdateTransforms);
		return 1;
	}
	
	[MonoPInvokeCallback (typeof(LuaNativeFunction))]
	static int get_CullCompletely (LuaState L) {
		Lua lua = Lua.Inst;
		lua.Translator.Push ((Enum) UnityEngine.AnimatorCullingMode.CullCompletely);
		return 1;
	}
	
	[MonoPInvokeCallback (typeof(LuaNativeFunction))]
	static int GetClassType (LuaState L) {
		Lua lua = Lua.Inst;
		lua.Translator.Push (typeof(UnityEngine.AnimatorCullingMode));
		return 1;
	}
	
	[MonoPInvokeCallback (typeof(LuaNativeFunction))]
	static int IntToEnum (LuaState L) {
		Lua lua = Lua.Inst;
		
		// Reads stack slot 1 as a number and truncates it toward zero, so 2.7 becomes 2.
		int arg0 = (int) NLua.LuaLib.LuaToNumber (L, 1);
		// C# enum casts are unchecked, so an integer matching no named member still yields a
		// value.
		UnityEngine.AnimatorCullingMode o = (UnityEngine.AnimatorCullingMode) arg0;
		lua.Translator.Push ((Enum) o);
		return 1;
	}
}
