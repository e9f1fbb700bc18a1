/*
 * Exposes UnityEngine.ParticleEmitter to Lua scripts through native callbacks that all go through
 * the shared Lua.Inst translator. Regist pairs Lua-visible names with the static callbacks and
 * registers them as a library with Component as the base type. Each callback reads its arguments
 * from the Lua stack, with index 1 holding the emitter instance, converts them to Unity types, and
 * returns how many values it pushed back. Getters raise a Lua error on a nil instance before
 * reading, and Emit picks an overload from the argument count.
 */
using System;
using UnityEngine;
using KeraLua;
using NLua;
using NorneLix;
using AOT;
using Lua = NorneLix.Lua;
using Object = UnityEngine.Object;

public class ParticleEmitterWrap {
	/// <summary>
	/// Cached Type object that GetClassType hands to scripts, so the typeof lookup happens once per
	/// class load rather than per call.
	/// </summary>
	static Type classType = typeof(UnityEngine.ParticleEmitter);

	/// <summary>
	/// Call this on a Lua instance before scripts refer to UnityEngine.ParticleEmitter; the names
	/// in the two tables below are exactly what scripts can call or index.
	/// </summary>
	public static void Regist(Lua lua) {
		// Script-callable methods; "New" maps to a callback that only raises an error, so scripts
		// cannot construct emitters, and "__eq" is the equality metamethod used when comparing two
		// wrapped values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateParticleEmitter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("ClearParticles", ClearParticles),
			new LuaMethod("Emit", Emit),
			new LuaMethod("Simulate", Simulate),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter with a setter under the property name scripts index;
		// particleCount is registered with a null setter, so only a getter is supplied for it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("emit", get_emit, set_emit),
			new LuaField("minSize", get_minSize, set_minSize),
			new LuaField("maxSize", get_maxSize, set_maxSize),
			new LuaField("minEnergy", get_minEnergy, set_minEnergy),
			new LuaField("maxEnergy", get_maxEnergy, set_maxEnergy),
			new LuaField("minEmission", get_minEmission, set_minEmission),
			new LuaField("maxEmission", get_maxEmission, set_maxEmission),
			new LuaField("emitterVelocityScale", get_emitterVelocityScale, set_emitterVelocityScale),
			new LuaField("worldVelocity", get_worldVelocity, set_worldVelocity),
			new LuaField("localVelocity", get_localVelocity, set_localVelocity),
			new LuaField("rndVelocity", get_rndVelocity, set_rndVelocity),
			new LuaField("useWorldSpace", get_useWorldSpace, set_useWorldSpace),
			new LuaField("rndRotation", get_rndRotation, set_rndRotation),
			new LuaField("angularVelocity", get_angularVelocity, set_angularVelocity),
			new LuaField("rndAngularVelocity", get_rndAngularVelocity, set_rndAngularVelocity),
			new LuaField("particles", get_particles, set_particles),
			new LuaField("particleCount", get_particleCount, null),
			new LuaField("enabled", get_enabled, set_enabled),
		};

		// The final argument passes Component as the base type for this library.
		lua.RegistLib("UnityEngine.ParticleEmitter", typeof(ParticleEmitter), regs, fields, typeof(Component));
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateParticleEmitter(LuaState L) {
		// LuaLError raises a Lua error with the message; the return after it only satisfies the
		// int return type.
		LuaLib.LuaLError(L, "ParticleEmitter class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L) {
		// Returns 1 because exactly one value, the Type object, is left on the stack for the
		// caller.
		Lua.Inst.Translator.Push(classType);
		
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_emit(LuaState L) {
		// Argument 1 is the instance being indexed, for example the emitter in the script
		// expression emitter.emit.
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		// Raising here reports a readable Lua error instead of letting the property read below
		// throw on a null reference.
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index emit on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.emit);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minSize(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index minSize on a nil(c#) value");
		}
		// Lua numbers are doubles, so the float is widened before pushing; widening is exact, e.g.
		// 0.1f arrives in Lua as 0.100000001490116.
		Lua.Inst.Translator.Push((double)obj.minSize);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxSize(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index maxSize on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.maxSize);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minEnergy(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index minEnergy on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.minEnergy);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxEnergy(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index maxEnergy on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.maxEnergy);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minEmission(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index minEmission on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.minEmission);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxEmission(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index maxEmission on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.maxEmission);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_emitterVelocityScale(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index emitterVelocityScale on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.emitterVelocityScale);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_worldVelocity(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index worldVelocity on a nil(c#) value");
		}
		// Vector3 values are pushed through the translator's own overload rather than being
		// converted to numbers here.
		Lua.Inst.Translator.Push(obj.worldVelocity);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localVelocity(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index localVelocity on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.localVelocity);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_rndVelocity(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index rndVelocity on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.rndVelocity);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_useWorldSpace(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index useWorldSpace on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.useWorldSpace);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_rndRotation(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index rndRotation on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.rndRotation);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_angularVelocity(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index angularVelocity on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.angularVelocity);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_rndAngularVelocity(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index rndAngularVelocity on a nil(c#) value");
		}
		Lua.Inst.Translator.Push((double)obj.rndAngularVelocity);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_particles(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index particles on a nil(c#) value");
		}
		// The cast to Array steers the call to the translator's array overload for the Particle[]
		// property.
		Lua.Inst.Translator.Push((Array)obj.particles);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_particleCount(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index particleCount on a nil(c#) value");
		}
		// particleCount is an int; it has no setter in the field table above.
		Lua.Inst.Translator.Push(obj.particleCount);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_enabled(LuaState L) {
		ParticleEmitter obj = Lua.Inst.Translator.ToObject<ParticleEmitter>(1);
		
		if(obj == null) {
		LuaLib.LuaLError(L, "attempt to index enabled on a nil(c#) value");
		}
		Lua.Inst.Translator.Push(obj.enabled);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_emit(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		// For setters, argument 2 is the value being assigned; nothing is pushed, so 0 is
		// returned.
		obj.emit = lua.Translator.ToBoolean(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minSize(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		// ToNumber yields a double that is narrowed to float, so 0.1 becomes the nearest float and
		// magnitudes beyond float range become infinity.
		obj.minSize = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxSize(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.maxSize = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minEnergy(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.minEnergy = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxEnergy(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.maxEnergy = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minEmission(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.minEmission = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxEmission(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.maxEmission = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_emitterVelocityScale(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.emitterVelocityScale = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_worldVelocity(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		// ToVector3 turns the Lua value at index 2 into a Unity Vector3 before assignment.
		obj.worldVelocity = lua.Translator.ToVector3(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_localVelocity(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.localVelocity = lua.Translator.ToVector3(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_rndVelocity(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.rndVelocity = lua.Translator.ToVector3(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_useWorldSpace(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.useWorldSpace = lua.Translator.ToBoolean(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_rndRotation(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.rndRotation = lua.Translator.ToBoolean(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_angularVelocity(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.angularVelocity = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_rndAngularVelocity(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.rndAngularVelocity = (float)lua.Translator.ToNumber(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_particles(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		// ToArray converts the Lua value into a new Particle array, and the whole array is
		// assigned back to the emitter in one step.
		obj.particles = lua.Translator.ToArray<UnityEngine.Particle>(2);
		
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_enabled(LuaState L) {
		Lua lua = Lua.Inst;
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.enabled = lua.Translator.ToBoolean(2);
		
		return 0;
	}

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ClearParticles(LuaState L) {
		Lua lua = Lua.Inst;
		// Passes the expected argument count, which for this method is the instance alone.
		lua.CheckArgsCount(1);
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		obj.ClearParticles();
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Emit(LuaState L) {
		// The stack count includes the instance itself, so obj:Emit(5) gives a count of 2 and
		// selects the numberToEmit overload.
		int count = LuaLib.LuaGetTop(L);
		Lua lua = Lua.Inst;
		
		// A bare call with only the instance uses the emitter's own emission settings.
		if (count == 1)
		{
			ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
			obj.Emit();
			return 0;
		}
		else if (count == 2)
		{
			ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
			// The (int) cast truncates toward zero, so 2.9 emits 2 particles and -1.5 becomes -1.
			int numberToEmit = (int)lua.Translator.ToNumber(2);
			obj.Emit(numberToEmit);
			return 0;
		}
		else if (count == 6)
		{
			ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
			UnityEngine.Vector3 pos = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 velocity = lua.Translator.ToVector3(3);
			float energy = (float)lua.Translator.ToNumber(4);
			float size = (float)lua.Translator.ToNumber(5);
			// ToColor converts the Lua value at index 6 into a Unity Color.
			UnityEngine.Color color = lua.Translator.ToColor(6);
			obj.Emit(pos, velocity, energy, size, color);
			return 0;
		}
		else if (count == 8)
		{
			ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
			UnityEngine.Vector3 pos = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 velocity = lua.Translator.ToVector3(3);
			float energy = (float)lua.Translator.ToNumber(4);
			float size = (float)lua.Translator.ToNumber(5);
			UnityEngine.Color color = lua.Translator.ToColor(6);
			float rotation = (float)lua.Translator.ToNumber(7);
			float angularVelocity = (float)lua.Translator.ToNumber(8);
			obj.Emit(pos, velocity, energy, size, color, rotation, angularVelocity);
			return 0;
		}
		// Any other count, such as 3, 4, 5, 7 or more than 8, falls through to this error.
		LuaLib.LuaLError(L, "invalid arguments to method: ParticleEmitter.Emit");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]

	static int Simulate(LuaState L) {
		Lua lua = Lua.Inst;
		// Expects the instance plus the time step, two values in all.
		lua.CheckArgsCount(2);
		ParticleEmitter obj = lua.Translator.ToObject<ParticleEmitter>(1);
		// deltaTime arrives as a Lua double and is narrowed to float before being handed to the
		// emitter.
		float deltaTime = (float)lua.Translator.ToNumber(2);
		obj.Simulate(deltaTime);
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L) {
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// The as cast yields null for any value that is not a UnityEngine.Object, so comparing two
		// such values gives null == null, which pushes true.
		Object a = lua.Translator.ToObject(1) as Object;
		Object b = lua.Translator.ToObject(2) as Object;
		// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used rather
		// than plain reference equality; a destroyed object therefore compares equal to null.
		bool eq = (a == b);
		// Pushes the boolean result of the comparison; returning 1 tells Lua there is one value to
		// read.
		lua.Translator.Push(eq);
		
		return 1;
	}
}
