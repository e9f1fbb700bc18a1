/*
 * Exposes DOTween's TweenerCore<float, float, FloatOptions> to Lua scripts through static native
 * callbacks. Regist builds one table of method callbacks and one table of field getter/setter
 * pairs, then hands both to lua.RegistLib under a dotted Lua name. Each callback works against the
 * shared Lua.Inst, reads its arguments from the Lua stack with the tweener in slot 1, and returns
 * the number of results it pushed. Field setters convert slot 2 and assign it, and the Change
 * methods forward to the tweener and push back the Tweener it returns. Lua functions assigned to
 * getter or setter are wrapped in C# delegates that call back into Lua.
 */
using System;
using NorneLix;

public class TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptionsWrap
{
    public TweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptionsWrap() { }
    /// <summary>
    /// The closed generic type is built once here. GetClassType pushes this cached Type rather than
    /// evaluating typeof on every call.
    /// </summary>
    static System.Type classType = typeof(DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>);
    public static void Regist(NorneLix.Lua lua)
    {
        // Each entry pairs a Lua-visible name with the static callback that handles it. "New" is
        // routed to a callback that only raises an error, so Lua cannot construct this type.
        LuaMethod[] methods = new LuaMethod[]{

			new LuaMethod("New", new KeraLua.LuaNativeFunction(_CreateTweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptions)),

			new LuaMethod("GetClassType", new KeraLua.LuaNativeFunction(GetClassType)),

			new LuaMethod("ChangeStartValue", new KeraLua.LuaNativeFunction(ChangeStartValue)),

			new LuaMethod("ChangeEndValue", new KeraLua.LuaNativeFunction(ChangeEndValue)),

			new LuaMethod("ChangeValues", new KeraLua.LuaNativeFunction(ChangeValues)),

		};

        // Each field entry holds a read callback and a write callback. Both expect the tweener in
        // stack slot 1, and the write callback takes the new value from slot 2.
        LuaField[] fields = new LuaField[]{

			new LuaField("startValue", new KeraLua.LuaNativeFunction(get_startValue), new KeraLua.LuaNativeFunction(set_startValue)),

			new LuaField("endValue", new KeraLua.LuaNativeFunction(get_endValue), new KeraLua.LuaNativeFunction(set_endValue)),

			new LuaField("changeValue", new KeraLua.LuaNativeFunction(get_changeValue), new KeraLua.LuaNativeFunction(set_changeValue)),

			new LuaField("plugOptions", new KeraLua.LuaNativeFunction(get_plugOptions), new KeraLua.LuaNativeFunction(set_plugOptions)),

			new LuaField("getter", new KeraLua.LuaNativeFunction(get_getter), new KeraLua.LuaNativeFunction(set_getter)),

			new LuaField("setter", new KeraLua.LuaNativeFunction(get_setter), new KeraLua.LuaNativeFunction(set_setter)),

		};

        // The last argument is DG.Tweening.Tweener, the type TweenerCore derives from. It is
        // passed alongside the closed generic type and the two tables.
        lua.RegistLib("TweenerCore_float_float_DG.Tweening.Plugins.Options.FloatOptions", typeof(DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>), methods, fields, typeof(DG.Tweening.Tweener));
    }

    /// <summary>
    /// The attribute lets these static methods be handed to native Lua as function pointers under
    /// ahead-of-time compilation, where plain managed delegates cannot be marshalled back. Every
    /// callback in this class carries it.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateTweenerCore_float_float_DG_Tweening_Plugins_Options_FloatOptions(KeraLua.LuaState L)
    {
        // Nothing is pushed, and the callback reports zero results to Lua.
        NLua.LuaLib.LuaLError(L, "DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions> class does not have a constructor function");
        return 0;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        // The stack is not inspected. Any arguments are ignored, and exactly one value, the Type,
        // is returned.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_startValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        // Slot 1 is the receiver, as with obj.startValue in Lua. If that value is nil or of
        // another type, __cs_obj is null and the error branch below runs.
        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
        }

        // The float is pushed as a plain number, so the Lua side holds a value, not a live link to
        // the field.
        lua.Translator.Push(__cs_obj.startValue);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_endValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
        }

        lua.Translator.Push(__cs_obj.endValue);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_changeValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
        }

        lua.Translator.Push(__cs_obj.changeValue);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_plugOptions(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
        }

        // FloatOptions is a struct, so reading the field yields a copy. Editing the value Lua
        // receives does not change the tween, so changes must be written back through the
        // plugOptions setter.
        lua.Translator.PushValue(__cs_obj.plugOptions);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_getter(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
        }

        // This pushes whatever delegate is currently stored, including a wrapper created by
        // set_getter. That delegate can be passed back to the setter unchanged.
        lua.Translator.Push(__cs_obj.getter);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_setter(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            var typeOflv1 = NLua.LuaLib.LuaType(L, 1);
            NLua.LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
        }

        lua.Translator.Push(__cs_obj.setter);
        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_startValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
        }

        // The value in slot 2 is narrowed to float with a cast. For example, Lua's 0.1 becomes the
        // nearest float, about 0.100000001.
        __cs_obj.startValue = (float)lua.Translator.ToNumber(2);

        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_endValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
        }

        __cs_obj.endValue = (float)lua.Translator.ToNumber(2);

        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_changeValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
        }

        __cs_obj.changeValue = (float)lua.Translator.ToNumber(2);

        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_plugOptions(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
        }

        // This is an unboxing cast. A value that is not a boxed FloatOptions throws
        // InvalidCastException, and nil throws NullReferenceException, because a struct cannot be
        // null.
        __cs_obj.plugOptions = (DG.Tweening.Plugins.Options.FloatOptions)lua.Translator.ToAny(2);

        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_getter(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
        }

        NLua.LuaTypes typeVarGetter2 = NLua.LuaLib.LuaType(L, 2);

        // Anything other than a Lua function is treated as an existing DOGetter<float>, such as
        // one read earlier through the getter field. A reference cast lets null through, but any
        // other object type throws.
        if (typeVarGetter2 != NLua.LuaTypes.Function)
        {
            __cs_obj.getter = (DG.Tweening.Core.DOGetter<float>)lua.Translator.ToAny(2);
        }
        else
        {
            NorneLix.LuaFunction func = lua.Translator.ToFunction(2);

            // The closure captures lua and func. The Lua function therefore stays reachable for as
            // long as the tween holds this delegate, and it is called with no arguments each time
            // DOTween reads the value.
            __cs_obj.getter = delegate ()
            {
                object[] objs = lua.CallFunction(func, new object[0]);
                // Only the first return value is used, and it is converted to float. No return
                // value at all makes this line throw inside the tween update.
                return Convert.ToSingle(objs[0]);
            };
        }


        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_setter(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object __cs_root = lua.Translator.ToObject(1);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        if (__cs_obj == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
        }

        NLua.LuaTypes typeVarSetter2 = NLua.LuaLib.LuaType(L, 2);

        // The same split applies as for the getter: a non-function value must already be a
        // DOSetter<float>.
        if (typeVarSetter2 != NLua.LuaTypes.Function)
        {
            __cs_obj.setter = (DG.Tweening.Core.DOSetter<float>)lua.Translator.ToAny(2);
        }
        else
        {
            NorneLix.LuaFunction func = lua.Translator.ToFunction(2);

            // DOTween passes the current tweened float as param0. It is forwarded as the Lua
            // function's only argument, and anything the function returns is discarded.
            __cs_obj.setter = delegate (float param0)
            {
                object[] objs = lua.CallFunction(func, new object[] { param0 });
            };
        }


        return 0;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int ChangeStartValue(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        // Three stack slots are expected: the tweener, the new start value and the duration.
        lua.CheckArgsCount(3);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        // The start value is passed on as an untyped object, so converting it to the tween's float
        // type is left to DOTween's ChangeStartValue.
        object newStartValue = lua.Translator.ToAny(2);
        float duration = (float)lua.Translator.ToNumber(3);

        DG.Tweening.Tweener o = __cs_obj.ChangeStartValue(newStartValue, duration);

        // Returning the Tweener lets Lua chain further calls on the result.
        lua.Translator.PushObject(o);

        return 1;

    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int ChangeEndValue(KeraLua.LuaState L)
    {
        // The overload is chosen purely by stack size, with the tweener counted. For example,
        // tw:ChangeEndValue(5, true) gives 3 and picks the two-argument form. tw:ChangeEndValue(5,
        // 2, true) gives 4, and slot 3 is read as the duration.
        switch (NLua.LuaLib.LuaGetTop(L))
        {
            case 3:
                {
                    Lua lua = Lua.Inst;

                    DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

                    object newEndValue = lua.Translator.ToAny(2);
                    // In the three-slot form, slot 3 is the snap flag, not a duration, so a number
                    // there is read as a boolean.
                    bool snapStartValue = lua.Translator.ToBoolean(3);

                    DG.Tweening.Tweener o = __cs_obj.ChangeEndValue(newEndValue, snapStartValue);

                    lua.Translator.PushObject(o);

                    return 1;
                }
            case 4:
                {
                    Lua lua = Lua.Inst;

                    DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

                    object newEndValue = lua.Translator.ToAny(2);
                    float duration = (float)lua.Translator.ToNumber(3);
                    bool snapStartValue = lua.Translator.ToBoolean(4);

                    DG.Tweening.Tweener o = __cs_obj.ChangeEndValue(newEndValue, duration, snapStartValue);

                    lua.Translator.PushObject(o);

                    return 1;
                }
        }

        // Only stack sizes of 3 or 4 return from the switch, so any other count falls through to
        // this error.
        NLua.LuaLib.LuaLError(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<float,float,DG.Tweening.Plugins.Options.FloatOptions>.ChangeEndValue");

        return 0;


    }

    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int ChangeValues(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;

        // Four slots are expected: the tweener, the start value, the end value and the duration.
        lua.CheckArgsCount(4);

        DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions> __cs_obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<float, float, DG.Tweening.Plugins.Options.FloatOptions>>(1);

        object newStartValue = lua.Translator.ToAny(2);
        object newEndValue = lua.Translator.ToAny(3);
        // The duration is narrowed to float in the same way as the numeric field setters. Both new
        // values are still passed as objects.
        float newDuration = (float)lua.Translator.ToNumber(4);

        DG.Tweening.Tweener o = __cs_obj.ChangeValues(newStartValue, newEndValue, newDuration);

        lua.Translator.PushObject(o);

        return 1;

    }

}
