/*
 * Exposes FightLand.LandData to Lua with a constructor, seven read-write fields and four instance
 * methods. Regist pairs each Lua-visible name with a static native callback and passes the method
 * and field tables to lua.RegistLib. Field getters and setters take the instance from stack slot 1
 * and raise a Lua error when converting it yields null. Setters convert the new value in slot 2 to
 * the field's C# type. The instance methods also take the instance from slot 1, and they truncate
 * the Lua numbers after it to int or byte before calling into LandData.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;
/// <summary>
/// A field or method of LandData that is missing from the two arrays in Regist cannot be seen from
/// Lua.
/// </summary>
public class FightLand_LandDataWrap
{
    /// <summary>
    /// Returned by GetClassType and passed to RegistLib as the wrapped type.
    /// </summary>
    static Type classType = typeof(FightLand.LandData);
    public static void Regist(Lua lua)
    {
        // New and GetClassType, plus the four LandData instance methods load, get_data,
        // is_beyond_valid_data and set_data.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New",_CreateFightLand_LandData),
        new LuaMethod("GetClassType",GetClassType),
        new LuaMethod("load",load),
        new LuaMethod("get_data",get_data),
        new LuaMethod("is_beyond_valid_data",is_beyond_valid_data),
        new LuaMethod("set_data",set_data),
        };
        // Each entry gives the Lua key with its getter and setter callbacks; every one of the
        // seven has a setter, so all are writable from Lua.
        LuaField[] fields = new LuaField[]
        {
        new LuaField("bfile_path",get_bfile_path,set_bfile_path),
        new LuaField("land_border",get_land_border,set_land_border),
        new LuaField("land_size",get_land_size,set_land_size),
        new LuaField("land_data",get_land_data,set_land_data),
        new LuaField("world_to_land_factor",get_world_to_land_factor,set_world_to_land_factor),
        new LuaField("world_width",get_world_width,set_world_width),
        new LuaField("world_height",get_world_height,set_world_height),
        };
        // The dotted library name matches the C# qualified name of the wrapped type.
        lua.RegistLib("FightLand.LandData", typeof(FightLand.LandData), regs, fields, typeof(object));
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateFightLand_LandData(KeraLua.LuaState L)
    {
        // Only a call with no arguments constructs. A call such as FightLand.LandData.New(path)
        // raises the error below; the path is never forwarded.
        Lua lua = Lua.Inst; int count = LuaLib.LuaGetTop(L);
        if (count == 0)
        {
            FightLand.LandData obj = new FightLand.LandData();
            lua.Translator.PushObject(obj);
            return 1;
        }
        // Raised for every nonzero argument count; the return 0 only meets C#'s rule that every
        // path returns a value.
        LuaLib.LuaLError(L, "invalid arguments to method: FightLand.LandData.New");
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        Lua.Inst.Translator.Push(classType);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_bfile_path(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // Slot 1 holds the instance. When the conversion yields null, the getter raises a Lua
        // error naming the field instead of reading through null.
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index bfile_path on a nil(c#) value");
        }
        // Pushes the path string as the single result.
        lua.Translator.Push(obj.bfile_path);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_land_border(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index land_border on a nil(c#) value");
        }
        // land_border and land_size are pushed with PushValue rather than Push. Their setters cast
        // to the nested LandData.LandBorder and LandData.LandSize types.
        lua.Translator.PushValue(obj.land_border);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_land_size(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index land_size on a nil(c#) value");
        }
        lua.Translator.PushValue(obj.land_size);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_land_data(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index land_data on a nil(c#) value");
        }
        // Pushes the whole byte array as one value, unlike get_data, which returns one cell.
        lua.Translator.Push(obj.land_data);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_world_to_land_factor(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index world_to_land_factor on a nil(c#) value");
        }
        lua.Translator.Push(obj.world_to_land_factor);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_world_width(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index world_width on a nil(c#) value");
        }
        lua.Translator.Push(obj.world_width);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_world_height(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaTypes type = LuaLib.LuaType(L, 1);
            LuaLib.LuaLError(L, "attempt to index world_height on a nil(c#) value");
        }
        lua.Translator.Push(obj.world_height);
        return 1;
    }
    
    /// <summary>
    /// Setters return 0 because assigning a field produces no Lua results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_bfile_path(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        // Slot 1 holds the instance being assigned to, and slot 2 holds the new value.
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index bfile_path on a nil(c#) value");
        }
        // ToString reads slot 2 as text for the path.
        obj.bfile_path = lua.Translator.ToString(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_land_border(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index land_border on a nil(c#) value");
        }
        // The cast throws InvalidCastException if slot 2 converts to an object of some other type.
        obj.land_border = (FightLand.LandData.LandBorder)lua.Translator.ToAny(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_land_size(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index land_size on a nil(c#) value");
        }
        obj.land_size = (FightLand.LandData.LandSize)lua.Translator.ToAny(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_land_data(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index land_data on a nil(c#) value");
        }
        // Replaces the whole array with the one ToArray<Byte> builds from slot 2.
        obj.land_data = lua.Translator.ToArray<System.Byte>(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_world_to_land_factor(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index world_to_land_factor on a nil(c#) value");
        }
        // ToVector2 converts slot 2 into the two-component factor.
        obj.world_to_land_factor = lua.Translator.ToVector2(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_world_width(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index world_width on a nil(c#) value");
        }
        // ToNumber's result is narrowed to float, which keeps about seven significant digits:
        // 16777217 is stored as 16777216.
        obj.world_width = (float)lua.Translator.ToNumber(2);
        return 0;
        
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_world_height(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        object arg0 = lua.Translator.ToObject(1);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index world_height on a nil(c#) value");
        }
        // Same float narrowing as world_width.
        obj.world_height = (float)lua.Translator.ToNumber(2);
        return 0;
        
    }
    
    /// <summary>
    /// Slot 1 holds the instance, as a colon call like land:load(path, callback) supplies, so three
    /// arguments are counted.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int load(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(3);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        // Uses GetString, where the bfile_path setter uses ToString. The path and the Lua function
        // from slot 3 both go straight to LandData.load.
        System.String arg0 = lua.Translator.GetString(2);
        NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(3);
        obj.load(arg0,arg1);
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_data(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        lua.CheckArgsCount(3);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        // The casts to Int32 truncate toward zero: 3.7 becomes 3 and -1.5 becomes -1. Fractional
        // coordinates therefore round down only when they are positive.
        System.Int32 arg0 = (System.Int32)lua.Translator.ToNumber(2);
        System.Int32 arg1 = (System.Int32)lua.Translator.ToNumber(3);
        System.Byte o = obj.get_data(arg0,arg1);
        // The byte is widened to ushort before pushing, so its 0 to 255 value reaches Lua
        // unchanged.
        lua.Translator.Push((ushort)o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int is_beyond_valid_data(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // Same argument shape as get_data: the instance, then two coordinates truncated to int.
        lua.CheckArgsCount(3);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        System.Int32 arg0 = (System.Int32)lua.Translator.ToNumber(2);
        System.Int32 arg1 = (System.Int32)lua.Translator.ToNumber(3);
        System.Boolean o = obj.is_beyond_valid_data(arg0,arg1);
        lua.Translator.Push(o);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_data(KeraLua.LuaState L)
    {
        Lua lua = Lua.Inst;
        // Four arguments: the instance, two int coordinates and the new cell value.
        lua.CheckArgsCount(4);
        FightLand.LandData obj = lua.Translator.ToObject<FightLand.LandData>(1);
        System.Int32 arg0 = (System.Int32)lua.Translator.ToNumber(2);
        System.Int32 arg1 = (System.Int32)lua.Translator.ToNumber(3);
        // The cast truncates the value, so 200.9 stores 200.
        System.Byte arg2 = (System.Byte)lua.Translator.ToNumber(4);
        obj.set_data(arg0,arg1,arg2);
        return 0;
    }
    
}
