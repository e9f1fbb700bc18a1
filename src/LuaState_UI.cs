/*
 * Exposes the Unity UI interfaces ICanvasElement and IMaskable to Lua through one wrapper class
 * each, with every exported name mapped to a static callback. Each Regist call builds the method
 * and field tables and hands them to RegistLib under the interface's full name. At call time a
 * callback reads the receiver from Lua stack slot 1 through the shared NorneLix.Lua.Inst
 * translator, calls the interface member, pushes any result, and returns how many values it left
 * for Lua. Because interfaces cannot be instantiated, each "New" entry only raises a Lua error.
 */
using System;
using UnityEngine.UI;
public class UnityEngine_UI_ICanvasElementWrap
{
    public UnityEngine_UI_ICanvasElementWrap() { }
    /// <summary>
    /// Shared by every call to GetClassType, which pushes this Type object to Lua.
    /// </summary>
    static Type classType = typeof(UnityEngine.UI.ICanvasElement);
    /// <summary>
    /// Only "transform" is exported as a field, and its setter slot is null, so Lua can read it but
    /// has no setter to assign through.
    /// </summary>
    public static void Regist(NorneLix.Lua lua)
    {
            LuaMethod[] methods = new LuaMethod[]{
         new LuaMethod("New",_CreateUnityEngine_UI_ICanvasElement),
 new LuaMethod("GetClassType", GetClassType),
         new LuaMethod("Rebuild", Rebuild),
 new LuaMethod("LayoutComplete", LayoutComplete),
 new LuaMethod("GraphicUpdateComplete", GraphicUpdateComplete),
 new LuaMethod("IsDestroyed", IsDestroyed),
    };

    LuaField[] fields = new LuaField[]{
	new LuaField("transform", get_transform, null),

    };

        lua.RegistLib("UnityEngine.UI.ICanvasElement", typeof(UnityEngine.UI.ICanvasElement),methods, fields, null);
    }

        /// <summary>
        /// The MonoPInvokeCallback attribute marks these static methods as native Lua callbacks,
        /// which ahead-of-time compiled builds need before they can call them.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateUnityEngine_UI_ICanvasElement(KeraLua.LuaState L)
    {
            // Script code calling New gets a Lua error instead of an object, since ICanvasElement
            // is an interface.
            NLua.LuaLib.LuaLError(L, "UnityEngine.UI.ICanvasElement class does not have a constructor function");
    return 0;

    }
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        // The translator comes from the shared Inst instance, not from L; L is used only when
        // raising errors.
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.Translator.Push(classType);
        // The return value is the number of results left on the Lua stack, here the one pushed
        // Type.
        return 1;
    }

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_transform(KeraLua.LuaState L)
    {
		NorneLix.Lua state = NorneLix.Lua.Inst;
		// Slot 1 holds the receiver, as passed by a Lua colon call such as obj:Rebuild(...).
		UnityEngine.UI.ICanvasElement o = state.Translator.ToObject<UnityEngine.UI.ICanvasElement>(1);
		if (o == null) {
			NLua.LuaLib.LuaLError (L, "attempt to index transform on a nil(c#) value");
		}
        state.Translator.Push((UnityEngine.Object)o.transform);
        return 1;
    }
        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Rebuild(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        // Two arguments are expected: the receiver and the update phase.
        state.CheckArgsCount(2);
        UnityEngine.UI.ICanvasElement o = state.Translator.ToObject<UnityEngine.UI.ICanvasElement>(1);  
        // The Lua number is truncated to an int and then cast to the enum, so 2.7 becomes 2 and
        // selects the CanvasUpdate member with value 2.
        UnityEngine.UI.CanvasUpdate arg0 = (UnityEngine.UI.CanvasUpdate)(int)state.Translator.ToNumber(2);
        o.Rebuild(arg0);
        return 0;
    }
        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int LayoutComplete(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.CheckArgsCount(1);
        UnityEngine.UI.ICanvasElement o = state.Translator.ToObject<UnityEngine.UI.ICanvasElement>(1);  
        o.LayoutComplete();
        return 0;
    }
        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GraphicUpdateComplete(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.CheckArgsCount(1);
        UnityEngine.UI.ICanvasElement o = state.Translator.ToObject<UnityEngine.UI.ICanvasElement>(1);  
        o.GraphicUpdateComplete();
        return 0;
    }
        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int IsDestroyed(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.CheckArgsCount(1);
        UnityEngine.UI.ICanvasElement o = state.Translator.ToObject<UnityEngine.UI.ICanvasElement>(1);  
        bool jsret = o.IsDestroyed();
        // The bool is pushed as the single Lua result, matching the return of 1.
        state.Translator.Push(jsret);
        return 1;
    }
}


public class UnityEngine_UI_IMaskableWrap
{
    public UnityEngine_UI_IMaskableWrap() { }
    static Type classType = typeof(UnityEngine.UI.IMaskable);
    /// <summary>
    /// Registers IMaskable with one callable member besides New and GetClassType, and an empty
    /// field table.
    /// </summary>
    public static void Regist(NorneLix.Lua lua)
    {
            LuaMethod[] methods = new LuaMethod[]{
         new LuaMethod("New",_CreateUnityEngine_UI_IMaskable),
 new LuaMethod("GetClassType", GetClassType),
         new LuaMethod("RecalculateMasking", RecalculateMasking),
    };

    LuaField[] fields = new LuaField[]{
    };

        lua.RegistLib("UnityEngine.UI.IMaskable", typeof(UnityEngine.UI.IMaskable),methods, fields, null);
    }

        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateUnityEngine_UI_IMaskable(KeraLua.LuaState L)
    {
            NLua.LuaLib.LuaLError(L, "UnityEngine.UI.IMaskable class does not have a constructor function");
    return 0;

    }
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.Translator.Push(classType);
        return 1;
    }

        [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int RecalculateMasking(KeraLua.LuaState L)
    {
        NorneLix.Lua state = NorneLix.Lua.Inst;
        state.CheckArgsCount(1);
        UnityEngine.UI.IMaskable o = state.Translator.ToObject<UnityEngine.UI.IMaskable>(1);  
        // Nothing is pushed, so the return of 0 gives Lua no results.
        o.RecalculateMasking();
        return 0;
    }
}
