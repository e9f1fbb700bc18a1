/*
 * Exposes UnityEngine.AnimatorOverrideController to Lua. Regist hands a table of static callbacks
 * to lua.RegistLib, which binds them under the class name as methods, property accessors and an
 * equality metamethod. Each callback reads its arguments from the Lua stack through the shared
 * NorneLix.Lua.Inst translator, calls the Unity API, pushes any result back and returns how many
 * values it pushed. Indexer access goes through get_Item and set_Item, which choose an overload by
 * argument count and types, and argument shapes they do not match end in a Lua error.
 */
using System;
using NorneLix;
using AOT;
using KeraLua;
using UnityEngine;

public class AnimatorOverrideControllerWrap
{
	/// <summary>
	/// Returned to Lua unchanged by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(UnityEngine.AnimatorOverrideController);
	public static void Regist(NorneLix.Lua lua)
	{
		// The names are the keys scripts call. "__eq" is the Lua equality metamethod, so comparing
		// two wrapped values with == in Lua runs Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("New", _CreateAnimatorOverrideController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("get_Item", get_Item),
			new LuaMethod("set_Item", set_Item),
			new LuaMethod("__eq", Lua_Eq),
		};
		// Each field pairs a getter with a setter, so both properties can be read and assigned
		// from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("runtimeAnimatorController", get_runtimeAnimatorController, set_runtimeAnimatorController),
			new LuaField("clips", get_clips, set_clips),
		};
		// The final argument registers RuntimeAnimatorController as the base type of this library.
		lua.RegistLib("UnityEngine.AnimatorOverrideController", typeof(UnityEngine.AnimatorOverrideController), methods, fields, typeof(UnityEngine.RuntimeAnimatorController));
	}
	/// <summary>
	/// The attribute lets these static methods be handed to native Lua as callbacks under AOT
	/// compilation. Each one returns the number of values it pushed onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _CreateAnimatorOverrideController(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);
        
        
        
        // Only the no-argument form is supported; a call such as New(x), where count is 1, falls
        // through to the error below.
        if(count == 0)
		{
			var obj = new UnityEngine.AnimatorOverrideController();
			lua.Translator.Push(obj);
			return 1;
		}
		// Raises a Lua error with this message whenever the argument count is not zero.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: AnimatorOverrideController.New");
		return 0;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
    {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_runtimeAnimatorController(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Stack slot 1 holds the instance. If it converts to null, the getter raises a Lua error
		// instead of reading the property.
		UnityEngine.AnimatorOverrideController obj=lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
		bool isNil=obj==null;
        if(isNil)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index runtimeAnimatorController on a nil(c#) value");
        }
		lua.Translator.Push(obj.runtimeAnimatorController);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_clips(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Same guard as the runtimeAnimatorController getter, applied before the clips array is
		// read and pushed.
		UnityEngine.AnimatorOverrideController obj=lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
		bool isNil=obj==null;
        if(isNil)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index clips on a nil(c#) value");
        }
		lua.Translator.Push(obj.clips);
        return 1;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_runtimeAnimatorController(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorOverrideController obj=lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
        // Slot 2 holds the new value. The direct cast requires the converted object to be a
        // RuntimeAnimatorController or null.
        var args0=(UnityEngine.RuntimeAnimatorController)lua.Translator.ToAny(2);
        obj.runtimeAnimatorController=args0;
        return 0;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_clips(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.AnimatorOverrideController obj=lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
        // The value in slot 2 is converted as a whole into an AnimationClipPair array, and that
        // array is then assigned to clips.
        var args0=lua.Translator.ToArray<UnityEngine.AnimationClipPair>(2);
        obj.clips=args0;
        return 0;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Item(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);
		
		
		// Overloads are tried in order, with the AnimationClip key checked before the string key.
		// So ctrl[clip] takes this branch and ctrl["name"] takes the next one.
		if(count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.AnimatorOverrideController), typeof(UnityEngine.AnimationClip)))
		{
			UnityEngine.AnimatorOverrideController gen_to_be_invoked = lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
			UnityEngine.AnimationClip _clip = lua.Translator.ToObject<UnityEngine.AnimationClip>(2);
			
			var gen_ret = gen_to_be_invoked[_clip];
			lua.Translator.Push(gen_ret);
			return 1;
		}
		
		// String-key branch: the name is read with GetString and passed to the string indexer.
		if(count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.AnimatorOverrideController), typeof(string)))
		{
			UnityEngine.AnimatorOverrideController gen_to_be_invoked = lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
			string _name = lua.Translator.GetString(2);
			
			var gen_ret = gen_to_be_invoked[_name];
			lua.Translator.Push(gen_ret);
			return 1;
		}
		// Reached for any other shape, such as a wrong argument count or a numeric key.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: AnimatorOverrideController.get_Item");
		return 0;
    }
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_Item(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		int count = NLua.LuaLib.LuaGetTop(L);

		
		// Same dispatch as get_Item, with the assigned clip in slot 3; in both forms that value
		// must pass the AnimationClip type check.
		if(count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.AnimatorOverrideController), typeof(UnityEngine.AnimationClip), typeof(UnityEngine.AnimationClip)))
		{
			UnityEngine.AnimatorOverrideController gen_to_be_invoked = lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
			UnityEngine.AnimationClip _clip = lua.Translator.ToObject<UnityEngine.AnimationClip>(2);
			UnityEngine.AnimationClip _value = lua.Translator.ToObject<UnityEngine.AnimationClip>(3);
			gen_to_be_invoked[_clip] = _value;
			return 0;
		}
		
		if(count == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.AnimatorOverrideController), typeof(string), typeof(UnityEngine.AnimationClip)))
		{
			UnityEngine.AnimatorOverrideController gen_to_be_invoked = lua.Translator.ToObject<UnityEngine.AnimatorOverrideController>(1);
			string _name = lua.Translator.GetString(2);
			UnityEngine.AnimationClip _value = lua.Translator.ToObject<UnityEngine.AnimationClip>(3);
			gen_to_be_invoked[_name] = _value;
			return 0;
		}
		// Reached when neither three-argument form matches.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: AnimatorOverrideController.set_Item");
		return 0;
    }
	
	
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
    {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
        // Lua passes both operands of == to __eq, so exactly two arguments are expected.
        lua.CheckArgsCount(2);
		// The as-casts turn any operand that is not a UnityEngine.Object into null, so two such
		// operands compare equal.
		UnityEngine.Object lhs = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object rhs = lua.Translator.ToObject(2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which compares the underlying engine objects
		// rather than plain C# references.
		bool o = lhs == rhs;
        lua.Translator.Push(o);
		return 1;
	}
}
