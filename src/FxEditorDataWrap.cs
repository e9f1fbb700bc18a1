/*
 * Exposes FxEditorData to Lua scripts through NLua native callbacks. Regist builds a method table
 * and a field table and passes both to lua.RegistLib under the name FxEditorData, with each entry
 * pointing at one static callback below. Callbacks share the Lua.Inst translator to read values
 * from the Lua stack, and each returns how many values it pushed back. The six instance fields
 * take the object at stack index 1 and can be read and written, while the seven static members can
 * only be read from Lua.
 */
using NorneLix;
using System;
using UnityEngine;
using AOT;
using KeraLua;
using NLua;
using UObject = UnityEngine.Object;

public class FxEditorDataWrap
{
    /// <summary>
    /// Built once when the class is first used, and pushed by GetClassType each time Lua asks for
    /// it.
    /// </summary>
    private static Type classType = typeof(FxEditorData);

    public static void Regist(Lua lua)
    {
        // New, GetClassType and __eq are the class-level functions; __eq is the Lua equality
        // metamethod, so == between two FxEditorData userdata values runs Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
           new LuaMethod("New", _CreateFxEditorData),
           new LuaMethod("GetClassType", GetClassType),
           new LuaMethod("__eq", Lua_Eq),
        };

        // The first six entries are instance fields with both a getter and a setter. The last
        // seven pass null as the setter, so Lua can read these static members but not assign them.
        // Each name is the key scripts index with, and its callbacks read the member of the same
        // name.
        LuaField[] fields = new LuaField[]
        {
           new LuaField("怪物模型", get_怪物模型, set_怪物模型),
           new LuaField("子弹模型", get_子弹模型, set_子弹模型),
           new LuaField("爆炸特效", get_爆炸特效, set_爆炸特效),
           new LuaField("关闭伤害", get_关闭伤害, set_关闭伤害),
           new LuaField("ai", get_ai, set_ai),
           new LuaField("满怒", get_满怒, set_满怒),
           new LuaField("IsOpenFxEditor", get_IsOpenFxEditor, null),
           new LuaField("MonsterModel", get_MonsterModel, null),
           new LuaField("BulletModel", get_BulletModel, null),
           new LuaField("BoomFx", get_BoomFx, null),
           new LuaField("IsCloseDamage", get_IsCloseDamage, null),
           new LuaField("EditorAI", get_EditorAI, null),
           new LuaField("IsFullAnger", get_IsFullAnger, null),
        };
        // The last argument names MonoBehaviour, whereas the GameObjectEM registration passes null
        // in that position.
        lua.RegistLib("FxEditorData", typeof(FxEditorData), regs, fields, typeof(MonoBehaviour));
    }

    /// <summary>
    /// The attribute marks a static method that native Lua code calls back into, which AOT builds
    /// such as IL2CPP need before they can hand it over as a function pointer.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int _CreateFxEditorData(LuaState L)
    {
        // Registered as New only to report an error, so FxEditorData objects cannot be created
        // from Lua and have to reach scripts from C# code.
        LuaLib.LuaLError(L, "FxEditorData class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // Returns 1 because exactly one value, the cached Type, was pushed onto the Lua stack.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_怪物模型(LuaState L)
    {
        Lua l = Lua.Inst;
		// Index 1 holds the object the field was indexed on, the obj in obj.field.
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        // Casting both sides to UnityEngine.Object selects Unity's overloaded ==, so a destroyed
        // component counts as null just like a true C# null.
        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index 怪物模型 on a nil(c#) value");
        }
                l.Translator.Push(self.怪物模型);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_子弹模型(LuaState L)
    {
        Lua l = Lua.Inst;
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index 子弹模型 on a nil(c#) value");
        }
                l.Translator.Push(self.子弹模型);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_爆炸特效(LuaState L)
    {
        Lua l = Lua.Inst;
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index 爆炸特效 on a nil(c#) value");
        }
                l.Translator.Push(self.爆炸特效);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_关闭伤害(LuaState L)
    {
        Lua l = Lua.Inst;
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index 关闭伤害 on a nil(c#) value");
        }
                l.Translator.Push(self.关闭伤害);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_ai(LuaState L)
    {
        Lua l = Lua.Inst;
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index ai on a nil(c#) value");
        }
                l.Translator.Push(self.ai);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_满怒(LuaState L)
    {
        Lua l = Lua.Inst;
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);

        if ((UObject)self == (UObject)null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index 满怒 on a nil(c#) value");
        }
                l.Translator.Push(self.满怒);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_IsOpenFxEditor(LuaState L)
    {
        Lua l = Lua.Inst;
                // Static members need no object, so these getters ignore the stack and push the
                // current static value, returning 1 for that single result.
                l.Translator.Push(FxEditorData.IsOpenFxEditor);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_MonsterModel(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.MonsterModel);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_BulletModel(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.BulletModel);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_BoomFx(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.BoomFx);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_IsCloseDamage(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.IsCloseDamage);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_EditorAI(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.EditorAI);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int get_IsFullAnger(LuaState L)
    {
        Lua l = Lua.Inst;
                l.Translator.Push(FxEditorData.IsFullAnger);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_怪物模型(LuaState L)
    {
        Lua l = Lua.Inst;
			// Setters receive the object at index 1 and the new value at index 2, as in obj.field
			// = value.
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index 怪物模型 on a nil(c#) value");
        }
                // String fields take the new value through ToString(2). The boolean fields 关闭伤害
                // and 满怒 use ToBoolean(2) instead. Returning 0 tells Lua that the assignment
                // pushes no results.
                self.怪物模型 = l.Translator.ToString(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_子弹模型(LuaState L)
    {
        Lua l = Lua.Inst;
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index 子弹模型 on a nil(c#) value");
        }
                self.子弹模型 = l.Translator.ToString(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_爆炸特效(LuaState L)
    {
        Lua l = Lua.Inst;
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index 爆炸特效 on a nil(c#) value");
        }
                self.爆炸特效 = l.Translator.ToString(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_关闭伤害(LuaState L)
    {
        Lua l = Lua.Inst;
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index 关闭伤害 on a nil(c#) value");
        }
                self.关闭伤害 = l.Translator.ToBoolean(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_ai(LuaState L)
    {
        Lua l = Lua.Inst;
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index ai on a nil(c#) value");
        }
                self.ai = l.Translator.ToString(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int set_满怒(LuaState L)
    {
        Lua l = Lua.Inst;
			object arg0 = l.Translator.ToObject(1);
		FxEditorData self = l.Translator.ToObject<FxEditorData>(1);
        if ((UObject)self == (UObject)null)
        {
			LuaLib.LuaLError(L, "attempt to index 满怒 on a nil(c#) value");
        }
                self.满怒 = l.Translator.ToBoolean(2);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua l = Lua.Inst;
        // CheckArgsCount(2) checks that both operands of == are present before either is read.
        l.CheckArgsCount(2);
        // The as cast yields null for any value that is not a UnityEngine.Object. Two such values,
        // or two destroyed objects, therefore compare equal under Unity's == on the next line.
        UObject obj1 = l.Translator.ToObject(1) as UObject;
        UObject obj2 = l.Translator.ToObject(2) as UObject;
        // For live objects, two references to the same object give true and distinct objects give
        // false.
        bool o = obj1 == obj2;
        // One boolean is pushed, and Lua takes it as the result of ==.
        l.Translator.Push(o);
        return 1;
    }
}
