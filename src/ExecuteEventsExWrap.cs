/*
 * Exposes the static event helpers of ExecuteEventsEx to Lua as a library named ExecuteEventsEx.
 * Regist builds a table pairing each Lua-visible name with a static native callback and hands it
 * to lua.RegistLib. Each Execute callback reads a GameObject from stack slot 1 and a BaseEventData
 * from slot 2. It forwards both to the ExecuteEventsEx method of the same name and pushes the bool
 * result back to Lua. The Execute callbacks never touch the LuaState they receive; they do all
 * argument reading and pushing through the shared Lua.Inst.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using LuaLib = NLua.LuaLib;
/// <summary>
/// All members are static because, under ahead-of-time compilation, only static methods can be
/// handed to native code as Lua callbacks. Lua reaches these methods only through the table built
/// in Regist.
/// </summary>
public class ExecuteEventsExWrap
{
    /// <summary>
    /// Cached Type returned to Lua by GetClassType; the same type is also passed to RegistLib.
    /// </summary>
    static Type classType = typeof(ExecuteEventsEx);
    /// <summary>
    /// The quoted strings below are the names scripts call. Renaming one breaks every script that
    /// uses it, while the C# callback names can change freely.
    /// </summary>
    public static void Regist(Lua lua)
    {
        // Each entry pairs a Lua name with its callback: New and GetClassType, then the seventeen
        // Execute wrappers.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New",_CreateExecuteEventsEx),
        new LuaMethod("GetClassType",GetClassType),
        new LuaMethod("ExecuteBeginDrag",ExecuteBeginDrag),
        new LuaMethod("ExecuteCancel",ExecuteCancel),
        new LuaMethod("ExecuteDeselect",ExecuteDeselect),
        new LuaMethod("ExecuteDrag",ExecuteDrag),
        new LuaMethod("ExecuteDrop",ExecuteDrop),
        new LuaMethod("ExecuteEndDrag",ExecuteEndDrag),
        new LuaMethod("ExecuteInitializePotentialDrag",ExecuteInitializePotentialDrag),
        new LuaMethod("ExecuteMove",ExecuteMove),
        new LuaMethod("ExecutePointerClick",ExecutePointerClick),
        new LuaMethod("ExecutePointerDown",ExecutePointerDown),
        new LuaMethod("ExecutePointerEnter",ExecutePointerEnter),
        new LuaMethod("ExecutePointerExit",ExecutePointerExit),
        new LuaMethod("ExecutePointerUp",ExecutePointerUp),
        new LuaMethod("ExecuteScroll",ExecuteScroll),
        new LuaMethod("ExecuteSelect",ExecuteSelect),
        new LuaMethod("ExecuteSubmit",ExecuteSubmit),
        new LuaMethod("ExecuteUpdateSelected",ExecuteUpdateSelected),
        };
        // Empty, so Lua sees no fields or properties of ExecuteEventsEx, only the methods above.
        LuaField[] fields = new LuaField[]
        {
        };
        // Registers under the C# class name and passes typeof(object) as the final type argument,
        // as the LandData wrapper does.
        lua.RegistLib("ExecuteEventsEx", typeof(ExecuteEventsEx), regs, fields, typeof(object));
        
    }
    
    /// <summary>
    /// MonoPInvokeCallback marks the method so that ahead-of-time builds such as IL2CPP can pass it
    /// to native code as a LuaNativeFunction.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateExecuteEventsEx(KeraLua.LuaState L)
    {
        // LuaGetTop gives the number of arguments Lua passed. ExecuteEventsEx.New() gives 0 and
        // constructs an object, while ExecuteEventsEx:New() passes the library itself as self,
        // gives 1 and falls through to the error.
        Lua lua = Lua.Inst; int count = LuaLib.LuaGetTop(L);
        if (count == 0)
        {
            ExecuteEventsEx obj = new ExecuteEventsEx();
            // One value is pushed, and returning 1 tells Lua the call produced one result.
            lua.Translator.PushObject(obj);
            return 1;
        }
        // Any nonzero argument count raises a Lua error with this message. The return 0 after it
        // exists because C# requires a value on every path.
        LuaLib.LuaLError(L, "invalid arguments to method: ExecuteEventsEx.New");
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // Ignores any arguments and pushes the cached Type as the single result.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
    
    /// <summary>
    /// Every Execute callback below has this same shape and differs only in which ExecuteEventsEx
    /// method it calls.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteBeginDrag(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // Called with 2 to match the two stack slots read next; Lua stack indices start at 1.
        lua.CheckArgsCount(2);
        // The explicit casts throw InvalidCastException when a slot holds an object of another
        // type, such as a Transform where a GameObject is expected. A null reference passes any
        // reference cast unchanged.
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        // The helper's bool becomes the single Lua return value, so a script sees true or false.
        bool o = ExecuteEventsEx.ExecuteBeginDrag(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteCancel(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteCancel(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteDeselect(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteDeselect(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteDrag(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteDrag(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteDrop(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteDrop(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteEndDrag(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteEndDrag(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteInitializePotentialDrag(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteInitializePotentialDrag(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteMove(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteMove(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    /// <summary>
    /// Pointer events also take the base BaseEventData type here, so a PointerEventData, which
    /// derives from it, satisfies the cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecutePointerClick(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecutePointerClick(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecutePointerDown(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecutePointerDown(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecutePointerEnter(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecutePointerEnter(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecutePointerExit(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecutePointerExit(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecutePointerUp(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecutePointerUp(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteScroll(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteScroll(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteSelect(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteSelect(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteSubmit(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteSubmit(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    /// <summary>
    /// This wrapper has the same shape as the others. A new event needs both a callback like this
    /// and a matching LuaMethod entry in Regist, because a callback left out of that table cannot
    /// be reached from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ExecuteUpdateSelected(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.GameObject arg0 = (UnityEngine.GameObject)lua.Translator.ToAny(1);
        UnityEngine.EventSystems.BaseEventData arg1 = (UnityEngine.EventSystems.BaseEventData)lua.Translator.ToAny(2);
        bool o = ExecuteEventsEx.ExecuteUpdateSelected(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
}
