/*
 * Exposes UnityEngine.ParticleAnimator to Lua scripts through NLua. Regist gives RegistLib a table
 * of callable members and a table of property accessors, which are bound under the type's dotted
 * name with Component as the base type. Each callback is a static native function that gets the
 * shared Lua.Inst and reads its arguments from the Lua stack by position: index 1 is the receiver,
 * and index 2 is the new value in setters. It returns the count of results it pushed. Regist must
 * run on an interpreter before scripts can resolve these names.
 */
using System;
using NorneLix;
using NLua;


public class ParticleAnimatorWrap 
{
	
	/// <summary>
	/// Resolved once per AppDomain; GetClassType pushes this same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.ParticleAnimator);
	public static void Regist(Lua lua)
	{
		// Names here become callable from Lua. New constructs an instance, GetClassType returns
		// the reflected type, and __eq is the metamethod Lua invokes for == between two wrapped
		// values.
		LuaMethod[] members = new LuaMethod[]
		{
			new LuaMethod("New", _CreateParticleAnimator),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		
		// Each entry pairs a getter with a setter. Each getter and setter below takes the receiver
		// at stack index 1, and each setter takes the assigned value at index 2.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("doesAnimateColor", get_doesAnimateColor, set_doesAnimateColor),
			new LuaField("worldRotationAxis", get_worldRotationAxis, set_worldRotationAxis),
			new LuaField("localRotationAxis", get_localRotationAxis, set_localRotationAxis),
			new LuaField("sizeGrow", get_sizeGrow, set_sizeGrow),
			new LuaField("rndForce", get_rndForce, set_rndForce),
			new LuaField("force", get_force, set_force),
			new LuaField("damping", get_damping, set_damping),
			new LuaField("autodestruct", get_autodestruct, set_autodestruct),
			new LuaField("colorAnimation", get_colorAnimation, set_colorAnimation),
			
			
		};
		
		// The last argument names Component as the base type, matching ParticleAnimator's place in
		// Unity's type hierarchy.
		lua.RegistLib("UnityEngine.ParticleAnimator", typeof(UnityEngine.ParticleAnimator), members, fields, typeof(UnityEngine.Component));
	}
	
	
	
	/// <summary>
	/// The attribute marks the method as a callback invoked from native code, which AOT builds need
	/// in order to emit a reverse-call stub; every callback below carries it for the same reason.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateParticleAnimator(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Count of arguments Lua passed; only the zero-argument form is accepted.
		int count = LuaLib.LuaGetTop(L);
		
		if (count == 0)
		{
			UnityEngine.ParticleAnimator obj = new UnityEngine.ParticleAnimator();
			lua.Translator.Push((UnityEngine.Object)obj);
			
			// One result, the new instance, is left on the stack.
			return 1;
		}
		
		// Any count above zero lands here, so New(x) raises this Lua error instead of producing an
		// instance.
		LuaLib.LuaLError(L, "invalid arguments to method: ParticleAnimator.New");
		
		return 0;
	}
	
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Takes no stack arguments and yields exactly one result.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_doesAnimateColor(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// A null result, such as when a script indexes a nil value, raises the error below instead
		// of reaching the property read.
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index doesAnimateColor on a nil(c#) value");
		}
		
		// Getters push one value and report 1 result.
		lua.Translator.Push((System.Boolean)obj.doesAnimateColor);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_worldRotationAxis(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index worldRotationAxis on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.worldRotationAxis);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_localRotationAxis(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index localRotationAxis on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.localRotationAxis);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_sizeGrow(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index sizeGrow on a nil(c#) value");
		}
		
		// Lua numbers are doubles, so the float widens exactly; for example, a sizeGrow of 0.25f
		// reaches Lua as 0.25.
		lua.Translator.Push((System.Double)obj.sizeGrow);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_rndForce(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index rndForce on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.rndForce);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_force(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index force on a nil(c#) value");
		}
		
		lua.Translator.Push(obj.force);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_damping(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index damping on a nil(c#) value");
		}
		
		lua.Translator.Push((System.Double)obj.damping);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_autodestruct(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index autodestruct on a nil(c#) value");
		}
		
		lua.Translator.Push((System.Boolean)obj.autodestruct);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_colorAnimation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		if (null == obj)
		{
			LuaLib.LuaLError(L, "attempt to index colorAnimation on a nil(c#) value");
		}
		
		// The Color[] is pushed as a System.Array.
		lua.Translator.Push((System.Array)obj.colorAnimation);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_doesAnimateColor(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		// Setters take their value from slot 2, push nothing and return 0 results.
		obj.doesAnimateColor = (System.Boolean)lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_worldRotationAxis(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		obj.worldRotationAxis = lua.Translator.ToVector3(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_localRotationAxis(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		obj.localRotationAxis = lua.Translator.ToVector3(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_sizeGrow(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		// The double from Lua narrows to float. For example, 0.1 becomes the nearest float, about
		// 0.100000001, so reading sizeGrow back does not give exactly 0.1.
		obj.sizeGrow = (float)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_rndForce(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		obj.rndForce = lua.Translator.ToVector3(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_force(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		obj.force = lua.Translator.ToVector3(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_damping(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		// Same double-to-float narrowing as set_sizeGrow.
		obj.damping = (float)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_autodestruct(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		obj.autodestruct = (System.Boolean)lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_colorAnimation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.ParticleAnimator obj = lua.Translator.ToObject<UnityEngine.ParticleAnimator>(1);
		// The Lua value at slot 2 is converted to a Color array before assignment.
		obj.colorAnimation = lua.Translator.ToArray<UnityEngine.Color>(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Both operands must be present on the stack before they are read.
		lua.CheckArgsCount(2);
		// The as cast yields null for values that are not UnityEngine.Object. Two such non-engine
		// values therefore both become null and compare equal.
		UnityEngine.Object o1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object o2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
		// equal to null.
		bool equals = o1 == o2;
		lua.Translator.Push(equals);
		// One boolean result goes back to Lua's == operator.
		return 1;	
	}
}
