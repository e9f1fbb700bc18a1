/*
 * Exposes UnityEngine.CapsuleCollider to a Lua runtime. Regist binds a constructor, a type query,
 * an equality metamethod and four property accessors under the Lua name
 * "UnityEngine.CapsuleCollider", naming Collider as the parent type. Each callback fetches the
 * shared Lua.Inst and reads its arguments from the Lua stack: the collider at index 1 and any new
 * value at index 2. It returns the number of results it pushed.
 */
using NorneLix;
using System;
using UnityEngine;

public class CapsuleColliderWrap
{
    /// <summary>
    /// Cached Type object that GetClassType hands back to Lua.
    /// </summary>
    static Type classType = typeof(UnityEngine.CapsuleCollider);

    public static void Regist(Lua lua)
    {		
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("New", _CreateCapsuleCollider),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        LuaField[] field = new LuaField[] {
            new LuaField("center", get_center, set_center),
            new LuaField("radius", get_radius, set_radius),
            new LuaField("height", get_height, set_height),
            new LuaField("direction", get_direction, set_direction),
        };

        lua.RegistLib("UnityEngine.CapsuleCollider", typeof(UnityEngine.CapsuleCollider), methods, field, typeof(UnityEngine.Collider));
    }

    /// <summary>
    /// The attribute lets ahead-of-time builds call this static method from native Lua code.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateCapsuleCollider(KeraLua.LuaState L)
    {
        var lua = Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);

        // Only the parameterless form is supported, so any argument count above zero raises a Lua
        // error.
        if (count == 0)
        {
            UnityEngine.CapsuleCollider gen_ret = new UnityEngine.CapsuleCollider();
            // Casting to UnityEngine.Object selects the Translator.Push overload for Unity
            // objects.
            lua.Translator.Push((UnityEngine.Object)gen_ret);
            // The new collider is the one result left on the stack.
            return 1;
          }
          else
          {
              NLua.LuaLib.LuaLError(L, "invalid arguments to method: CapsuleCollider.New");
          }
          return 0;
      }
      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L)
    {
        var lua = Lua.Inst;
        lua.Translator.Push(classType);
        return 1;
    }
      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_radius(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        // Reading a property on a nil or non-collider argument raises a Lua error instead of a
        // .NET exception.
        if (obj == null) NLua.LuaLib.LuaLError(L, "attempt to index radius on a nil(c#) value");
        // Lua numbers are doubles, so the float radius is widened before pushing.
        lua.Translator.Push((Double)obj.radius);
        return 1;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_height(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        if (obj == null) NLua.LuaLib.LuaLError(L, "attempt to index height on a nil(c#) value");
        lua.Translator.Push((Double)obj.height);
        return 1;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_direction(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        if (obj == null) NLua.LuaLib.LuaLError(L, "attempt to index direction on a nil(c#) value");
        // The axis is pushed as an integer.
        lua.Translator.Push((Int32)obj.direction);
        return 1;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_center(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        if (obj == null) NLua.LuaLib.LuaLError(L, "attempt to index center on a nil(c#) value");
        // The Vector3 goes through its own Push overload rather than as a number.
        lua.Translator.Push(obj.center);
        return 1;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_center(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        // The value at stack index 2 is read as a Vector3.
        obj.center = lua.Translator.ToVector3(2);
        return 0;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_radius(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        // The Lua double is narrowed to float, so 0.1 becomes the nearest float, 0.100000001.
        obj.radius = (Single)lua.Translator.ToNumber(2);
        return 0;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_height(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        obj.height = (Single)lua.Translator.ToNumber(2);
        return 0;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_direction(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        var obj = lua.Translator.ToObject<UnityEngine.CapsuleCollider>(1);
        // The cast truncates toward zero, so a Lua value of 1.9 sets the axis to 1.
        obj.direction = (Int32)lua.Translator.ToNumber(2);
        return 0;
    }

      [AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Lua_Eq(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // The __eq metamethod expects exactly two operands.
        lua.CheckArgsCount(2);
        UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
        // This uses Unity's overloaded == for UnityEngine.Object, under which a destroyed object
        // compares equal to null.
        bool b = obj1 == obj2;
        lua.Translator.Push(b);
        return 1;
      }
}
