/*
 * Exposes the UGUIDragHandler component to Lua in the same shape as the click wrapper, with three
 * delegate fields and three entry methods for the begin, move and end phases of a drag. Regist
 * gives RegistLib the method and field tables. Every callback then reads the shared
 * NorneLix.Lua.Inst stack, where slot 1 is the handler and slot 2 the event data or new value. The
 * three setters turn a Lua function into a DragEvtDelegate that calls back into Lua, so script
 * code runs whenever the component invokes that delegate.
 */
using UnityEngine;
using System;
using AOT;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UGUIDragHandlerWrap
{
    /// <summary>
    /// Type handed to RegistLib and returned to Lua by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(UGUIDragHandler);

    public static void Regist(NorneLix.Lua lua)
    {
        // The three On* entries let Lua call the component's phase methods directly; "__eq" maps
        // Lua's equality metamethod name to Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateUGUIDragHandler),
            new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Get", Get),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("__eq", Lua_Eq),
		};

		// All three fields share the DragEvtDelegate type, so a delegate read from one field can
		// be assigned to another through the non-function branch of its setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onDrag", get_onDrag, set_onDrag),            
			new LuaField("onBeginDrag", get_onBeginDrag, set_onBeginDrag),            
			new LuaField("onEndDrag", get_onEndDrag, set_onEndDrag),            
		};

		lua.RegistLib("UGUIDragHandler", classType, regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// Bound to New, but it only raises a Lua error; a handler comes from Get on a GameObject
    /// instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateUGUIDragHandler(KeraLua.LuaState L)
	{
		NLua.LuaLib.LuaLError(L, "UGUIDragHandler class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
	{
		// Returns 1 because exactly one value, the Type, is pushed.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_onDrag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Slot 1 is the handler being indexed; if it resolves to null, a Lua error with the field
        // name in its message is raised.
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
			NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index onDrag on a nil(c#) value");
        }

        // Lua gets back the stored delegate object, which for a function set through set_onDrag is
        // the C# lambda wrapping that function.
        lua.Translator.Push((System.Delegate)obj.onDrag);
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_onBeginDrag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Same pattern as get_onDrag, reading onBeginDrag.
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
			NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index onBeginDrag on a nil(c#) value");
        }

        lua.Translator.Push((System.Delegate)obj.onBeginDrag);
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_onEndDrag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Same as the other getters; only the field and the error text change.
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
			NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index onEndDrag on a nil(c#) value");
        }

        lua.Translator.Push((System.Delegate)obj.onEndDrag);
        return 1;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_onDrag(KeraLua.LuaState L)
    {
		// Slot 1 is the handler and slot 2 the assigned value; the Lua type of slot 2 decides
		// whether the value is wrapped or cast.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        object o = lua.Translator.ToObject(1);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index onDrag on a nil(c#) value");
        }

        NLua.LuaTypes type = NLua.LuaLib.LuaType(L, 2);

        // Non-function values must already be a DragEvtDelegate, for example one read from another
        // field of this class; other objects throw InvalidCastException on the cast.
        if (type != NLua.LuaTypes.Function)
        {
            obj.onDrag = (UGUIDragHandler.DragEvtDelegate)lua.Translator.ToAny(2);
        }
        else
        {
            // The wrapper forwards the GameObject and PointerEventData as two arguments to the Lua
            // function and discards its return values; the captured LuaFunction stays referenced
            // while onDrag holds the wrapper.
            NorneLix.LuaFunction args = lua.Translator.ToFunction(2);
            obj.onDrag = (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) => {
				object[] func = lua.CallFunction(args, new object[] { param0, param1 });
			};
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_onBeginDrag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        object o = lua.Translator.ToObject(1);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index onBeginDrag on a nil(c#) value");
        }

        // Same type switch as set_onDrag, storing into onBeginDrag.
        NLua.LuaTypes type = NLua.LuaLib.LuaType(L, 2);

        if (type != NLua.LuaTypes.Function)
        {
            obj.onBeginDrag = (UGUIDragHandler.DragEvtDelegate)lua.Translator.ToAny(2);
        }
        else
        {
            // Each assignment builds a new wrapper and replaces the previous delegate rather than
            // adding to it, so only the last function set is kept.
            NorneLix.LuaFunction args = lua.Translator.ToFunction(2);
            obj.onBeginDrag = (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) => {
				object[] func = lua.CallFunction(args, new object[] { param0, param1 });
			};
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_onEndDrag(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        object o = lua.Translator.ToObject(1);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);

        if (obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index onEndDrag on a nil(c#) value");
        }

        // onEndDrag follows the same function-or-delegate rule as the other two setters.
        NLua.LuaTypes type = NLua.LuaLib.LuaType(L, 2);

        if (type != NLua.LuaTypes.Function)
        {
            obj.onEndDrag = (UGUIDragHandler.DragEvtDelegate)lua.Translator.ToAny(2);
        }
        else
        {
            NorneLix.LuaFunction args = lua.Translator.ToFunction(2);
            // Arguments reach Lua in the order GameObject, then PointerEventData.
            obj.onEndDrag = (UnityEngine.GameObject param0, UnityEngine.EventSystems.PointerEventData param1) => {
				object[] func = lua.CallFunction(args, new object[] { param0, param1 });
			};
        }

        return 0;
    }

    /// <summary>
    /// Casts slot 1 to GameObject, so a wrong-typed argument fails before UGUIDragHandler.Get runs;
    /// the result is pushed as a UnityEngine.Object.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int Get(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
        UnityEngine.GameObject param0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
		UGUIDragHandler o = UGUIDragHandler.Get(param0);
        lua.Translator.Push((UnityEngine.Object)o);
		return 1;
    }

    /// <summary>
    /// Calls the handler's OnDrag with the PointerEventData from slot 2; two values are expected
    /// because slot 1 is the handler itself.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int OnDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);                
        UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnDrag(param0);
		return 0;
    }

    /// <summary>
    /// Begin-phase entry with the same argument layout as OnDrag.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int OnBeginDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);                
        UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnBeginDrag(param0);
		return 0;
    }

    /// <summary>
    /// End-phase entry; it returns 0 because nothing is pushed back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]


    static int OnEndDrag(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
        UGUIDragHandler obj = lua.Translator.ToObject<UGUIDragHandler>(1);                
        UnityEngine.EventSystems.PointerEventData param0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
		obj.OnEndDrag(param0);
		return 0;
    }

    /// <summary>
    /// Values that are not UnityEngine.Object become null through 'as', and Unity's == treats a
    /// destroyed object as equal to null, so a destroyed handler compares equal to a non-Unity
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Lua_Eq(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Object a = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object b = lua.Translator.ToObject(2) as UnityEngine.Object;
        bool o = (a == b);
        lua.Translator.Push(o);
        return 1;
    }
}
