/*
 * Exposes the DG.Tweening TweenerCore<Color,Color,ColorOptions> tween to Lua as a library whose
 * methods and fields are native callbacks. Regist builds the tables of LuaMethod and LuaField
 * entries and hands them to RegistLib together with DG.Tweening.Tweener as the base type. Each
 * callback takes the tween as Lua argument 1 and converts any further arguments through the shared
 * NorneLix.Lua.Inst translator. It then calls or assigns the matching member, pushes any result,
 * and returns how many values it left on the Lua stack. Regist must run before scripts use the
 * library, and the callbacks read Lua.Inst, not the instance passed to Regist.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;

public class TweenerCore_Color_Color_DG_Tweening_Plugins_Options_ColorOptionsWrap
{
    /// <summary>
    /// The constructor does nothing; the cached type and every callback in this class are static.
    /// </summary>
    public TweenerCore_Color_Color_DG_Tweening_Plugins_Options_ColorOptionsWrap()
    {
    }
    /// <summary>
    /// Cached Type object that GetClassType pushes, so Lua scripts can obtain the reflected closed
    /// generic type of the wrapped tween.
    /// </summary>
    private static Type classType = typeof(DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>);
    public static void Regist(NorneLix.Lua lua)
    {
        // Method names as Lua sees them; "New" maps to a callback that only reports an error, so
        // scripts cannot construct this tween directly.
        LuaMethod[] methods = new LuaMethod []{
        new LuaMethod("New",_CreateTweenerCore_Color_Color_DG_Tweening_Plugins_Options_ColorOptions),
        new LuaMethod("GetClassType",GetClassType),
        new LuaMethod("ChangeStartValue",ChangeStartValue),
        new LuaMethod("ChangeEndValue",ChangeEndValue),
        new LuaMethod("ChangeValues",ChangeValues),
        };
        // Each field pairs a read and a write callback; both take the tween as argument 1, and the
        // write callback reads the new value from argument 2.
        LuaField[] fields = new LuaField []{
        new LuaField("startValue",get_startValue,set_startValue),
        new LuaField("endValue",get_endValue,set_endValue),
        new LuaField("changeValue",get_changeValue,set_changeValue),
        new LuaField("plugOptions",get_plugOptions,set_plugOptions),
        new LuaField("getter",get_getter,set_getter),
        new LuaField("setter",get_setter,set_setter),
        };

        // The last argument passes DG.Tweening.Tweener as the base type registered alongside this
        // class, while the library name keeps the dotted options namespace as written.
        lua.RegistLib("TweenerCore_Color_Color_DG.Tweening.Plugins.Options.ColorOptions", typeof(DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>), methods, fields, typeof(DG.Tweening.Tweener));
    }

    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int _CreateTweenerCore_Color_Color_DG_Tweening_Plugins_Options_ColorOptions(LuaState L)
    {
        // Reports a Lua error instead of building an object; the 0 return means no value is
        // pushed.
        NLua.LuaLib.LuaLError(L, "DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> class does not have a constructor function");
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int GetClassType(LuaState L)
    {
        // Pushes the cached Type; returning 1 tells Lua that one result sits on the stack.
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_startValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
// Argument 1 is the tween being indexed, as in tween.startValue; a null result from the conversion
// is reported below as a Lua error naming the field.
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
        }
        // Pushes the tween's start colour as the single return value; the other colour getters
        // follow the same pattern.
        lua.Translator.Push(o.startValue);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_endValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
        }
        lua.Translator.Push(o.endValue);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_changeValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
        }
        // Same read pattern as startValue, applied to the changeValue colour held by the tween.
        lua.Translator.Push(o.changeValue);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_plugOptions(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
        }
        // Unlike the other getters, plugOptions goes out through PushValue rather than Push.
        lua.Translator.PushValue(o.plugOptions);
        return 1;
    }
    
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_getter(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
        }
        // Pushes whatever delegate is stored now; if set_getter installed a lambda around a Lua
        // function, that lambda comes back rather than the Lua function itself.
        lua.Translator.Push(o.getter);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int get_setter(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
        }
        lua.Translator.Push(o.setter);
        return 1;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_startValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
        }
        // Argument 2 is converted with ToColor and written into the tween; the 0 return means the
        // assignment yields no Lua values.
        o.startValue = lua.Translator.ToColor(2);
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_endValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
        }
        o.endValue = lua.Translator.ToColor(2);
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_changeValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
        }
        o.changeValue = lua.Translator.ToColor(2);
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_plugOptions(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
        }
        // Argument 2 is read as any object and cast to ColorOptions; a non-null value of another
        // type makes the cast throw InvalidCastException.
        o.plugOptions = (DG.Tweening.Plugins.Options.ColorOptions)lua.Translator.ToAny(2);
        return 0;
    }
    
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_getter(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
        }

        // The Lua type of argument 2 decides how the getter is installed: a Lua function is
        // wrapped in a C# lambda, and anything else is cast directly to DOGetter<Color>.
        NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 2);
        if (types != NLua.LuaTypes.Function)
        {
            o.getter= (DG.Tweening.Core.DOGetter<UnityEngine.Color>)lua.Translator.ToAny(2);
        }
        else
        {
            NorneLix.LuaFunction mfunc = lua.Translator.ToFunction(2);
            // Each time the tween reads its current colour, the Lua function is called with no
            // arguments and its first return value is cast to Color; for example, a Lua function
            // returning a Color gives that colour to the tween.
            o.getter =() =>
            {
                object[] returnValues = lua.CallFunction(mfunc);
                return (UnityEngine.Color)returnValues[0];

            }
;
        }
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int set_setter(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        object obj = lua.Translator.ToObject(1);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        if(o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
        }

        // Same choice as in set_getter: a Lua function is wrapped in a lambda, and any other value
        // is cast to DOSetter<Color>.
        NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 2);
        if (types != NLua.LuaTypes.Function)
        {
            o.setter= (DG.Tweening.Core.DOSetter<UnityEngine.Color>)lua.Translator.ToAny(2);
        }
        else
        {
            NorneLix.LuaFunction mfunc = lua.Translator.ToFunction(2);
            // The tween passes each new interpolated colour as param0, which is forwarded as the
            // only argument to the Lua function; whatever that function returns is not used.
            o.setter =(param0) =>
            {
                object[] returnValues = lua.CallFunction(mfunc,new object[]{param0});

            }
;
        }
        return 0;
    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int ChangeStartValue(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Three stack values are checked for: the tween, the new start value and the new duration.
        lua.CheckArgsCount(3);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        // The start value stays a plain object and is passed to the object parameter of
        // ChangeStartValue, so no colour conversion happens here.
        object newStartValue = lua.Translator.ToAny(2);
        
        // The Lua number is narrowed to float for the duration argument.
        float newDuration = (float)lua.Translator.ToNumber(3);
        
        DG.Tweening.Tweener gen_ret = o.ChangeStartValue(newStartValue,newDuration);
        // The returned Tweener is pushed as an object, so Lua can chain further calls on it.
        lua.Translator.PushObject(gen_ret);
        return 1;

    }
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int ChangeEndValue(LuaState L)
    {
        // ChangeEndValue has two overloads, told apart only by the number of values on the Lua
        // stack: 3 means (tween, endValue, snapStartValue) and 4 means (tween, endValue, duration,
        // snapStartValue).
        int count = NLua.LuaLib.LuaGetTop(L); 
        NorneLix.Lua lua = NorneLix.Lua.Inst;
    if(count == 3)
        {
            // For example, tween:ChangeEndValue(c, true) puts three values on the stack through
            // the colon call and lands in this branch.
            DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
            object newEndValue = lua.Translator.ToAny(2);
            
            bool snapStartValue = lua.Translator.ToBoolean(3);
            
            DG.Tweening.Tweener gen_ret = o.ChangeEndValue(newEndValue,snapStartValue);
            lua.Translator.PushObject(gen_ret);
            return 1;
        }
        else if(count == 4)
        {
            // For example, tween:ChangeEndValue(c, 2, false) gives four values: the duration 2
            // comes from argument 3 and the snap flag from argument 4.
            DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
            object newEndValue = lua.Translator.ToAny(2);
            
            float newDuration = (float)lua.Translator.ToNumber(3);
            
            bool snapStartValue = lua.Translator.ToBoolean(4);
            
            DG.Tweening.Tweener gen_ret = o.ChangeEndValue(newEndValue,newDuration,snapStartValue);
            lua.Translator.PushObject(gen_ret);
            return 1;
        }
        else
        {
            // Any other count, such as 2 or 5, is reported as a Lua error naming the method, and
            // the 0 below means nothing is pushed.
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>.ChangeEndValue");
        }            
        return 0;
    }
    
    
    [AOT.MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    private static int ChangeValues(LuaState L)
    {
        NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Four values are required; for example, tween:ChangeValues(a, b, 0.5) supplies the tween
        // as argument 1 through the colon call, then start a, end b and duration 0.5.
        lua.CheckArgsCount(4);
        DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions> o = lua.Translator.ToObject< DG.Tweening.Core.TweenerCore<Color,Color,DG.Tweening.Plugins.Options.ColorOptions>>(1);
        object newStartValue = lua.Translator.ToAny(2);
        
        object newEndValue = lua.Translator.ToAny(3);
        
        float newDuration = (float)lua.Translator.ToNumber(4);
        
        // Start and end stay plain objects, as in ChangeStartValue, and the duration is the float
        // from argument 4; the resulting Tweener is pushed for chaining.
        DG.Tweening.Tweener gen_ret = o.ChangeValues(newStartValue,newEndValue,newDuration);
        lua.Translator.PushObject(gen_ret);
        return 1;

    }
    
}
