/// <summary>
/// Exposes the UnityEngine.QueueMode enum to Lua. Regist registers the CompleteOthers and PlayNow
/// values as fields, plus GetClassType and IntToEnum as functions. Each callback ignores its state
/// argument for output, pushes one value through the shared Lua.Inst translator, and returns 1 as
/// its result count.
/// </summary>
public class QueueModeWrap { 
	public QueueModeWrap() {
	}
   
 	private static LuaField[] enums = new LuaField[] {
		new LuaField("CompleteOthers",get_CompleteOthers,null),
		new LuaField("PlayNow",get_PlayNow,null),
	};
 
	private static LuaMethod[] methods = new LuaMethod[] {
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("IntToEnum", IntToEnum),
	};
 
	public static void Regist(NorneLix.Lua lua) {        
		// The static arrays passed here are filled by field initializers before any static method
		// runs, so Regist always sees both tables.
		lua.RegistLib("UnityEngine.QueueMode", typeof(UnityEngine.QueueMode), methods, enums, null);
	}
 
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_CompleteOthers(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.QueueMode.CompleteOthers);
		return 1;		
	}
 
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_PlayNow(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(UnityEngine.QueueMode.PlayNow);
		return 1;		
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(UnityEngine.QueueMode));
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))] 
	private static int IntToEnum(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Reads argument 1 as a double and truncates it, so 1.9 becomes 1 before the enum cast.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		UnityEngine.QueueMode lkresult = (UnityEngine.QueueMode)arg0;
		lua.Translator.Push(lkresult);
		return 1;
	}
}
