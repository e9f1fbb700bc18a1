/// <summary>
/// Makes UnityEngine.UI.ScrollRect.ScrollRectEvent reachable from Lua: Regist registers a library
/// under the type's full name with a "New" constructor and a "GetClassType" method, no fields, and
/// UnityEvent&lt;Vector2&gt; given as the base type. Both callbacks reach the interpreter through
/// NorneLix.Lua.Inst, so that instance must exist before Lua calls them.
/// </summary>
public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap 
{
	public UnityEngine_UI_ScrollRect_ScrollRectEventWrap()
	{
	}
	static System.Type classType = typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent);
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[]
		{
		};
		lua.RegistLib("UnityEngine.UI.ScrollRect.ScrollRectEvent", typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), methods, fields,typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>));
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateUnityEngine_UI_ScrollRect_ScrollRectEvent(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);

		// Only a call with no arguments builds an event; any other argument count raises a Lua
		// error.
		if (count == 0)
		{
			UnityEngine.UI.ScrollRect.ScrollRectEvent obj = new UnityEngine.UI.ScrollRect.ScrollRectEvent();
			lua.Translator.PushObject(obj);
			// Returning 1 tells Lua that one value, the new event, was left on the stack.
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.ScrollRect.ScrollRectEvent.New");
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
}
