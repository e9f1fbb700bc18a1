/*
 * Lets Lua scripts create UnityEngine.Material objects and call their methods and properties.
 * Regist hands RegistLib a table of named native callbacks and a table of property accessors, with
 * UnityEngine.Object as the base type. Each callback reads its arguments from the Lua stack, where
 * slot 1 holds the material. It converts values through the shared Lua.Inst translator, calls the
 * matching Material member, pushes any result and returns how many values it pushed. Members that
 * Unity overloads by property id and by property name choose a branch by argument count and
 * CheckTypes, trying the int form first.
 */
using System;
using NorneLix;
using UnityEngine;
using AOT;
using LuaState = KeraLua.LuaState;
using LuaNativeFunction = KeraLua.LuaNativeFunction;
using LuaLib = NLua.LuaLib;
/// <summary>
/// Holds only static state and static callbacks, so nothing here is created per material; every
/// call finds its target in stack slot 1.
/// </summary>
public class MaterialWrap
{
    /// <summary>
    /// Cached Type that GetClassType hands back to Lua, so scripts can get the wrapped type without
    /// a lookup on each call.
    /// </summary>
    static Type classType = typeof(UnityEngine.Material);

    /// <summary>
    /// Builds both lookup tables and passes them to RegistLib in one call; Lua code can reach none
    /// of the callbacks below until this has run for the given Lua instance.
    /// </summary>
    public static void Regist(Lua lua)
    {
        // Each string is the key Lua code uses; "New" maps to the constructor wrapper and "__eq"
        // to the equality metamethod, while the rest mirror Material method names.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _CreateMaterial),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("SetColor", SetColor),
            new LuaMethod("GetColor", GetColor),
            new LuaMethod("SetVector", SetVector),
            new LuaMethod("GetVector", GetVector),
            new LuaMethod("SetTexture", SetTexture),
            new LuaMethod("GetTexture", GetTexture),
            new LuaMethod("SetTextureOffset", SetTextureOffset),
            new LuaMethod("GetTextureOffset", GetTextureOffset),
            new LuaMethod("SetTextureScale", SetTextureScale),
            new LuaMethod("GetTextureScale", GetTextureScale),
            new LuaMethod("SetMatrix", SetMatrix),
            new LuaMethod("GetMatrix", GetMatrix),
            new LuaMethod("SetFloat", SetFloat),
            new LuaMethod("GetFloat", GetFloat),
            new LuaMethod("SetInt", SetInt),
            new LuaMethod("GetInt", GetInt),
            new LuaMethod("SetBuffer", SetBuffer),
            new LuaMethod("HasProperty", HasProperty),
            new LuaMethod("GetTag", GetTag),
            new LuaMethod("SetOverrideTag", SetOverrideTag),
            new LuaMethod("Lerp", Lerp),
            new LuaMethod("SetPass", SetPass),
			new LuaMethod("CopyPropertiesFromMaterial", CopyPropertiesFromMaterial),
			new LuaMethod("EnableKeyword", EnableKeyword),
			new LuaMethod("DisableKeyword", DisableKeyword),
			new LuaMethod("IsKeywordEnabled", IsKeywordEnabled),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a Lua-visible property name with a getter and a setter callback;
        // passCount gets null for its setter, so Lua is given no way to assign it.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("shader", get_shader, set_shader),
            new LuaField("color", get_color, set_color),
            new LuaField("mainTexture", get_mainTexture, set_mainTexture),
            new LuaField("mainTextureOffset", get_mainTextureOffset, set_mainTextureOffset),
            new LuaField("mainTextureScale", get_mainTextureScale, set_mainTextureScale),
            new LuaField("passCount", get_passCount, null),
            new LuaField("renderQueue", get_renderQueue, set_renderQueue),
            new LuaField("shaderKeywords", get_shaderKeywords, set_shaderKeywords),
            new LuaField("globalIlluminationFlags", get_globalIlluminationFlags, set_globalIlluminationFlags),
        };

        // The trailing UnityEngine.Object type is passed as the base type, so the library is
        // registered under that parent rather than standing alone.
        lua.RegistLib("UnityEngine.Material", typeof(UnityEngine.Material), methods, fields, typeof(UnityEngine.Object));
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which an AOT build needs before
    /// it can hand the method to the Lua runtime as a function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateMaterial(LuaState L)
    {
        Lua lua = Lua.Inst;
        // The stack top equals the number of arguments Lua passed, and the branches below use it
        // to pick a constructor.
        int count = LuaLib.LuaGetTop(L);

        // The Material check comes first, so a single Material argument is copied; only when that
        // fails is the argument tried as a Shader.
        if (count == 1 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material)))
        {
            UnityEngine.Material arg0 = (UnityEngine.Material)lua.Translator.ToAny(1);
            // Unity's copy constructor builds a new material with the source's shader and property
            // values.
            UnityEngine.Material obj = new UnityEngine.Material(arg0);
            lua.Translator.Push(obj);
            return 1;
        }
        else if (count == 1 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Shader)))
        {
            UnityEngine.Shader arg0 = (UnityEngine.Shader)lua.Translator.ToAny(1);
            // Builds a fresh material that uses the given shader.
            UnityEngine.Material obj = new UnityEngine.Material(arg0);
            lua.Translator.Push(obj);
            return 1;
        }
        else
        {
            // Neither one-argument form matched, including calls with zero or two arguments, so a
            // Lua error naming Material.New is raised.
            LuaLib.LuaLError(L, "invalid arguments to method: Material.New");
        }
		// Reached only if the error call returns; it then reports zero results.
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        // Pushes the cached System.Type and reports one result; the stack arguments are not read.
        Lua.Inst.Translator.Push(classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_shader(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Slot 1 is the receiver; if it yields no Material, the check below raises a Lua error
        // naming the property before the property is read.
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index shader on a nil(c#) value");
        }
        // Pushes the material's current shader object and reports one result.
        lua.Translator.Push(obj.shader);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_color(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index color on a nil(c#) value");
        }
        // The Color struct goes through the translator's Push, which decides how it appears on the
        // Lua side.
        lua.Translator.Push(obj.color);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_mainTexture(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index mainTexture on a nil(c#) value");
        }
        // Reads the material's main texture, which Unity resolves from the shader's main texture
        // property.
        lua.Translator.Push(obj.mainTexture);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_mainTextureOffset(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index mainTextureOffset on a nil(c#) value");
        }
        // The offset is a Vector2 for the main texture, pushed through the same translator as the
        // other struct values.
        lua.Translator.Push(obj.mainTextureOffset);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_mainTextureScale(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index mainTextureScale on a nil(c#) value");
        }
        lua.Translator.Push(obj.mainTextureScale);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_passCount(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index passCount on a nil(c#) value");
        }
        // passCount is a plain int from Unity; it is the only field whose registration gives no
        // setter.
        lua.Translator.Push(obj.passCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_renderQueue(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index renderQueue on a nil(c#) value");
        }
        // Pushes the render queue as an int; set_renderQueue below truncates a Lua number back to
        // int.
        lua.Translator.Push(obj.renderQueue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_shaderKeywords(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index shaderKeywords on a nil(c#) value");
        }
        // The cast to Array picks which Push overload binds, so the string[] of enabled keywords
        // is pushed as an array.
        lua.Translator.Push((Array)obj.shaderKeywords);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_globalIlluminationFlags(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index globalIlluminationFlags on a nil(c#) value");
        }
        // Boxing the flags as Enum likewise decides the Push overload; set_globalIlluminationFlags
        // reads the value back as a plain number.
        lua.Translator.Push((Enum)obj.globalIlluminationFlags);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_shader(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Setters read the receiver from slot 1 and the new value from slot 2, and unlike the
        // getters do no null check before assigning.
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // ToAny's result is cast to Shader, so nil gives a null shader and any other non-Shader
        // value makes the cast throw InvalidCastException.
        obj.shader = (UnityEngine.Shader)lua.Translator.ToAny(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_color(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // ToColor builds the Color from slot 2; how a table maps to r, g, b and a is up to the
        // translator.
        obj.color = lua.Translator.ToColor(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_mainTexture(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // Same ToAny-and-cast pattern as set_shader, here for a Texture.
        obj.mainTexture = (UnityEngine.Texture)lua.Translator.ToAny(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_mainTextureOffset(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // Slot 2 is turned into a Vector2 by the translator and assigned as the main texture
        // offset.
        obj.mainTextureOffset = lua.Translator.ToVector2(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_mainTextureScale(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // Same conversion as the offset setter, applied to the main texture scale.
        obj.mainTextureScale = lua.Translator.ToVector2(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_renderQueue(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // The C# cast truncates toward zero, so a Lua value of 3000.7 sets the queue to 3000 and
        // -1.5 sets it to -1.
        obj.renderQueue = (int)lua.Translator.ToNumber(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_shaderKeywords(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // Slot 2 is turned into a string array that replaces the whole keyword list.
        obj.shaderKeywords = lua.Translator.ToArray<string>(2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_globalIlluminationFlags(LuaState L)
    {
        Lua lua = Lua.Inst;
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        // The number is truncated to int and then cast to the enum; C# does not check enum casts,
        // so an integer that names no flag combination is stored as is.
        obj.globalIlluminationFlags = (UnityEngine.MaterialGlobalIlluminationFlags)(int)lua.Translator.ToNumber(2);
        return 0;
    }

    /// <summary>
    /// Unity overloads SetColor by int property id and by property name; this callback needs
    /// exactly three arguments and picks one form.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetColor(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // The int-id form is tried first, with a LuaTable expected in slot 3 for the color; a call
        // such as SetColor(mat, "_Color", tbl) fails this check and falls through to the string
        // form.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(LuaTable)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            // Reading the id straight from the stack and casting truncates any fraction, so 12.9
            // becomes id 12.
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Color arg1 = lua.Translator.ToColor(3);
            obj.SetColor(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(LuaTable)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Color arg1 = lua.Translator.ToColor(3);
            obj.SetColor(arg0, arg1);
            return 0;
        }
        else
        {
            // Any other argument count or shape, such as a Color passed as something that is not a
            // table, ends in a Lua error naming the method.
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetColor");
        }
		// Only reached if the error call returns, in which case no values are reported.
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetColor(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Exactly two arguments, tried as an int id first and then as a name; the matching Color
        // result is pushed as one value.
        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Color res = obj.GetColor(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Color res = obj.GetColor(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetColor");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetVector(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Mirrors SetColor, but slot 3 is converted with ToVector4, so the table stands for a
        // four-component vector.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(LuaTable)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Vector4 arg1 = lua.Translator.ToVector4(3);
            obj.SetVector(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(LuaTable)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Vector4 arg1 = lua.Translator.ToVector4(3);
            obj.SetVector(arg0, arg1);
            return 0;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetVector");
        }
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetVector(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Same two-way id-or-name dispatch as GetColor, pushing a Vector4.
        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Vector4 res = obj.GetVector(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Vector4 res = obj.GetVector(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetVector");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetTexture(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Slot 3 must pass the Texture type check before the id or name form runs, and
        // ToObject<Texture> then fetches it.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(UnityEngine.Texture)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Texture arg1 = lua.Translator.ToObject<UnityEngine.Texture>(3);
            obj.SetTexture(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(UnityEngine.Texture)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Texture arg1 = lua.Translator.ToObject<UnityEngine.Texture>(3);
            obj.SetTexture(arg0, arg1);
            return 0;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetTexture");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetTexture(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Returns whatever texture Unity has bound to the id or name; that may be none, in which
        // case null is pushed.
        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Texture res = obj.GetTexture(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Texture res = obj.GetTexture(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetTexture");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetTextureOffset(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Only the string-name form is exposed here, and CheckArgsCount enforces exactly three
        // arguments instead of branching.
        lua.CheckArgsCount(3);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        UnityEngine.Vector2 arg1 = lua.Translator.ToVector2(3);
        obj.SetTextureOffset(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetTextureOffset(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Name-only lookup with exactly two arguments; the Vector2 offset is pushed as the single
        // result.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        UnityEngine.Vector2 res = obj.GetTextureOffset(arg0);
        lua.Translator.Push(res);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetTextureScale(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Same shape as SetTextureOffset: a name in slot 2 and a Vector2 in slot 3.
        lua.CheckArgsCount(3);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        UnityEngine.Vector2 arg1 = lua.Translator.ToVector2(3);
        obj.SetTextureScale(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetTextureScale(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Name-only, two arguments, pushes the Vector2 scale.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        UnityEngine.Vector2 res = obj.GetTextureScale(arg0);
        lua.Translator.Push(res);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetMatrix(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Slot 3 is checked as a Matrix4x4 userdata rather than a table, and ToObject<Matrix4x4>
        // below reads it.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(UnityEngine.Matrix4x4)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Matrix4x4 arg1 = lua.Translator.ToObject<UnityEngine.Matrix4x4>(3);
            obj.SetMatrix(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(UnityEngine.Matrix4x4)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Matrix4x4 arg1 = lua.Translator.ToObject<UnityEngine.Matrix4x4>(3);
            obj.SetMatrix(arg0, arg1);
            return 0;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetMatrix");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetMatrix(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            UnityEngine.Matrix4x4 res = obj.GetMatrix(arg0);
            // Pushed with PushValue rather than the Push used by the other getters in this class.
            lua.Translator.PushValue(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            UnityEngine.Matrix4x4 res = obj.GetMatrix(arg0);
            lua.Translator.PushValue(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetMatrix");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetFloat(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Slot 3 must pass a float check; the value is read raw from the stack as a double and
        // narrowed to float.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(float)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            float arg1 = (float)LuaLib.LuaToNumber(L, 3);
            obj.SetFloat(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(float)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            float arg1 = (float)LuaLib.LuaToNumber(L, 3);
            obj.SetFloat(arg0, arg1);
            return 0;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetFloat");
        }
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetFloat(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            float res = obj.GetFloat(arg0);
            // The float is widened to double so the double overload of Push is used; 0.5f widens
            // to exactly 0.5.
            lua.Translator.Push((double)res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            float res = obj.GetFloat(arg0);
            lua.Translator.Push((double)res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetFloat");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetInt(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Both the id or name and the value go through truncating int casts, so SetInt(mat,
        // "_Mode", 2.9) stores 2 and -2.9 stores -2.
        if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            int arg1 = (int)LuaLib.LuaToNumber(L, 3);
            obj.SetInt(arg0, arg1);
            return 0;
        }
        else if (count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            int arg1 = (int)LuaLib.LuaToNumber(L, 3);
            obj.SetInt(arg0, arg1);
            return 0;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.SetInt");
        }
		return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetInt(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            int res = obj.GetInt(arg0);
            // The int result is pushed directly, with no double cast as in GetFloat.
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            int res = obj.GetInt(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetInt");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetBuffer(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Name-only form with exactly three arguments; slot 3 goes through ToAny and a
        // ComputeBuffer cast, so a value of another type throws.
        lua.CheckArgsCount(3);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        UnityEngine.ComputeBuffer arg1 = (UnityEngine.ComputeBuffer)lua.Translator.ToAny(3);
        obj.SetBuffer(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int HasProperty(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Same id-first, name-second dispatch as the getters; the bool answer is pushed as one
        // result.
        if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(int)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            int arg0 = (int)LuaLib.LuaToNumber(L, 2);
            bool res = obj.HasProperty(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Material), typeof(string)))
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            bool res = obj.HasProperty(arg0);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.HasProperty");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetTag(LuaState L)
    {
        int count = LuaLib.LuaGetTop(L);
        Lua lua = Lua.Inst;

        // Chooses the overload by argument count alone, with no type check: three arguments call
        // GetTag(tag, searchFallbacks) and four add a default value returned when the tag is not
        // found.
        if (count == 3)
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            // The fallback flag is read with ToBoolean, so its truthiness follows the translator's
            // conversion rather than a strict type match.
            bool arg1 = lua.Translator.ToBoolean(3);
            string res = obj.GetTag(arg0, arg1);
            lua.Translator.Push(res);
            return 1;
        }
        else if (count == 4)
        {
            UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
            string arg0 = lua.Translator.GetString(2);
            bool arg1 = lua.Translator.ToBoolean(3);
            string arg2 = lua.Translator.GetString(4);
            string res = obj.GetTag(arg0, arg1, arg2);
            lua.Translator.Push(res);
            return 1;
        }
        else
        {
            LuaLib.LuaLError(L, "invalid arguments to method: Material.GetTag");
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetOverrideTag(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Takes exactly three arguments, the tag name and the value, both read as strings.
        lua.CheckArgsCount(3);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        string arg1 = lua.Translator.GetString(3);
        obj.SetOverrideTag(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lerp(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Four arguments: receiver, start material, end material and the factor; Unity writes the
        // interpolated properties into the receiver.
        lua.CheckArgsCount(4);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        UnityEngine.Material arg0 = (UnityEngine.Material)lua.Translator.ToAny(2);
        UnityEngine.Material arg1 = (UnityEngine.Material)lua.Translator.ToAny(3);
        // The factor comes from ToNumber and is narrowed to float before the call.
        float arg2 = (float)lua.Translator.ToNumber(4);
        obj.Lerp(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int SetPass(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Two arguments; the pass index is truncated to int and Unity's bool result is pushed
        // back.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        int arg0 = (int)lua.Translator.ToNumber(2);
        bool res = obj.SetPass(arg0);
        lua.Translator.Push(res);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int CopyPropertiesFromMaterial(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Copies property values from the material in slot 2 into the receiver; the cast throws if
        // slot 2 holds something else.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        UnityEngine.Material arg0 = (UnityEngine.Material)lua.Translator.ToAny(2);
        obj.CopyPropertiesFromMaterial(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int EnableKeyword(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Exactly two arguments; the keyword name in slot 2 is switched on for this material.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        obj.EnableKeyword(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int DisableKeyword(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Counterpart of EnableKeyword, clearing the named keyword on the receiver.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        obj.DisableKeyword(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IsKeywordEnabled(LuaState L)
    {
        Lua lua = Lua.Inst;
        // Pushes whether the named keyword is currently on, as one bool.
        lua.CheckArgsCount(2);
        UnityEngine.Material obj = lua.Translator.ToObject<UnityEngine.Material>(1);
        string arg0 = lua.Translator.GetString(2);
        bool res = obj.IsKeywordEnabled(arg0);
        lua.Translator.Push(res);
        return 1;
    }

    /// <summary>
    /// Serves as the __eq metamethod; both operands are read as UnityEngine.Object, and a value of
    /// any other type becomes null through the 'as' cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(2);
        UnityEngine.Object l = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object r = lua.Translator.ToObject(2) as UnityEngine.Object;
        // Because both variables are typed UnityEngine.Object, this binds Unity's overloaded ==
        // operator, under which a destroyed object compares equal to null, and two values that
        // both became null compare equal.
        bool res = l == r;
        lua.Translator.Push(res);
        return 1;
    }
}
