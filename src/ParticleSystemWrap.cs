/// <summary>
/// Exposes UnityEngine.ParticleSystem to Lua scripts. Regist hands a method table and a property
/// table to a NorneLix.Lua instance. Each entry is a native callback that reads its arguments off
/// the Lua stack through the shared instance's translator. Slot 1 holds the particle system for
/// every instance member, and later slots hold the call's arguments or, for setters, the assigned
/// value. Getters push one result and return 1, while setters and void methods return 0. Overloaded
/// methods choose a Unity overload by counting stack slots, so every callback depends on
/// NorneLix.Lua.Inst being set before Lua calls it.
/// </summary>
public class ParticleSystemWrap {

	/// <summary>
	/// Returned by GetClassType, so Lua code can get the System.Type object without creating or
	/// holding an instance.
	/// </summary>
	static System.Type classType = typeof(UnityEngine.ParticleSystem);

	/// <summary>
	/// Regist must run against the Lua instance before scripts use UnityEngine.ParticleSystem. The
	/// two arrays built here are passed only to RegistLib, which binds the Lua names to these
	/// callbacks.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// These are the method names as Lua sees them. New and GetClassType do not read an
		// instance. All the others read the particle system from slot 1, which Lua's colon-call
		// syntax supplies. __eq is the Lua metamethod name behind the == operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateParticleSystem),
			new LuaMethod("GetClassType", GetClassType),
			
			new LuaMethod("SetParticles", SetParticles),
			new LuaMethod("GetParticles", GetParticles),
			new LuaMethod("Simulate", Simulate),
			new LuaMethod("Play", Play),
			new LuaMethod("Stop", Stop),
			new LuaMethod("Pause", Pause),
			new LuaMethod("Clear", Clear),
			new LuaMethod("IsAlive", IsAlive),
			new LuaMethod("Emit", Emit),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a property name with a getter and an optional setter. A null setter
		// gives the property no write callback. So isPlaying, isStopped, isPaused, duration,
		// particleCount and every module property such as emission or shape have only a read path
		// here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("startDelay", get_startDelay, set_startDelay),
			new LuaField("isPlaying", get_isPlaying, null),
			new LuaField("isStopped", get_isStopped, null),
			new LuaField("isPaused", get_isPaused, null),
			new LuaField("loop", get_loop, set_loop),
			new LuaField("playOnAwake", get_playOnAwake, set_playOnAwake),
			new LuaField("time", get_time, set_time),
			new LuaField("duration", get_duration, null),
			new LuaField("playbackSpeed", get_playbackSpeed, set_playbackSpeed),
			new LuaField("particleCount", get_particleCount, null),
			new LuaField("startSpeed", get_startSpeed, set_startSpeed),
			new LuaField("startSize", get_startSize, set_startSize),
			new LuaField("startColor", get_startColor, set_startColor),
			new LuaField("startRotation", get_startRotation, set_startRotation),
			new LuaField("startRotation3D", get_startRotation3D, set_startRotation3D),
			new LuaField("startLifetime", get_startLifetime, set_startLifetime),
			new LuaField("gravityModifier", get_gravityModifier, set_gravityModifier),
			new LuaField("maxParticles", get_maxParticles, set_maxParticles),
			new LuaField("simulationSpace", get_simulationSpace, set_simulationSpace),
			new LuaField("scalingMode", get_scalingMode, set_scalingMode),
			new LuaField("randomSeed", get_randomSeed, set_randomSeed),
			new LuaField("emission", get_emission, null),
			new LuaField("shape", get_shape, null),
			new LuaField("velocityOverLifetime", get_velocityOverLifetime, null),
			new LuaField("limitVelocityOverLifetime", get_limitVelocityOverLifetime, null),
			new LuaField("inheritVelocity", get_inheritVelocity, null),
			new LuaField("forceOverLifetime", get_forceOverLifetime, null),
			new LuaField("colorOverLifetime", get_colorOverLifetime, null),
			new LuaField("colorBySpeed", get_colorBySpeed, null),
			new LuaField("sizeOverLifetime", get_sizeOverLifetime, null),
			new LuaField("sizeBySpeed", get_sizeBySpeed, null),
			new LuaField("rotationOverLifetime", get_rotationOverLifetime, null),
			new LuaField("rotationBySpeed", get_rotationBySpeed, null),
			new LuaField("externalForces", get_externalForces, null),
			new LuaField("collision", get_collision, null),
			new LuaField("subEmitters", get_subEmitters, null),
			new LuaField("textureSheetAnimation", get_textureSheetAnimation, null),
		};

		// The Lua-visible name is the full C# type name, so scripts refer to it as
		// UnityEngine.ParticleSystem. UnityEngine.Component is passed as the base type, and
		// ParticleSystem derives from it in Unity.
		lua.RegistLib("UnityEngine.ParticleSystem", typeof(UnityEngine.ParticleSystem), regs, fields, typeof(UnityEngine.Component));
	}

	/// <summary>
	/// On ahead-of-time compiled platforms such as IL2CPP, native code can only call back into
	/// static managed methods that carry MonoPInvokeCallback, so every callback in this class has
	/// this attribute and takes the raw Lua state.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateParticleSystem(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// LuaGetTop returns how many values are on the stack, which for a callback is the argument
		// count. Only ParticleSystem.New() with no arguments succeeds. Calling
		// ParticleSystem:New() passes the table as an argument, count becomes 1, and the error
		// branch runs.
		int count = NLua.LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			var objReturn = new UnityEngine.ParticleSystem();
			lua.Translator.Push(objReturn);
			return 1;
		}

		// Raises a Lua error with this message. The return after it is there because C# requires
		// every path of an int-returning method to return a value.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.New");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
	    // Pushes the cached Type from classType. No arguments are read, so extra arguments are
	    // ignored.
	    NorneLix.Lua.Inst.Translator.Push(classType);
	    return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startDelay(KeraLua.LuaState L)
	{
		// Stack reads go through the shared instance's translator, not through L. Every callback
		// therefore assumes L is the state owned by NorneLix.Lua.Inst.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Slot 1 is the object whose property is read. The null check below turns a nil receiver
		// into a Lua error that names the property.
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startDelay on a nil(c#) value");
		}

		// Lua numbers are doubles, so the float property is widened before pushing. A stored 0.1f
		// therefore arrives in Lua as 0.10000000149011612, not as 0.1.
		lua.Translator.Push((double)objReturn.startDelay);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_isPlaying(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index isPlaying on a nil(c#) value");
		}

		// Booleans are pushed with no conversion. The same shape repeats for isStopped, isPaused,
		// loop and playOnAwake.
		lua.Translator.Push(objReturn.isPlaying);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_isStopped(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index isStopped on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.isStopped);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_isPaused(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index isPaused on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.isPaused);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_loop(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index loop on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.loop);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_playOnAwake(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index playOnAwake on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.playOnAwake);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_time(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index time on a nil(c#) value");
		}

		// time is widened to double like the other float properties. The bool and int getters push
		// their values unchanged.
		lua.Translator.Push((double)objReturn.time);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_duration(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index duration on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.duration);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_playbackSpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index playbackSpeed on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.playbackSpeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_particleCount(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index particleCount on a nil(c#) value");
		}

		// particleCount is an int and is pushed without a cast, as are maxParticles and randomSeed
		// below.
		lua.Translator.Push(objReturn.particleCount);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startSpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startSpeed on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.startSpeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startSize on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.startSize);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startColor(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startColor on a nil(c#) value");
		}

		// startColor is a Color struct and goes through Push as is, unlike the float properties,
		// which are widened to double first.
		lua.Translator.Push(objReturn.startColor);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startRotation(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startRotation on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.startRotation);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startRotation3D(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startRotation3D on a nil(c#) value");
		}

		// startRotation3D is a Vector3 pushed through Push. Its setter reads slot 2 with
		// ToVector3, so a value written from Lua must be something that converter accepts.
		lua.Translator.Push(objReturn.startRotation3D);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_startLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index startLifetime on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.startLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_gravityModifier(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index gravityModifier on a nil(c#) value");
		}

		lua.Translator.Push((double)objReturn.gravityModifier);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_maxParticles(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index maxParticles on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.maxParticles);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_simulationSpace(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index simulationSpace on a nil(c#) value");
		}

		// The enum value is pushed as is, while set_simulationSpace expects a number in slot 2,
		// which it casts through int back to the enum.
		lua.Translator.Push(objReturn.simulationSpace);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_scalingMode(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index scalingMode on a nil(c#) value");
		}

		lua.Translator.Push(objReturn.scalingMode);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_randomSeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index randomSeed on a nil(c#) value");
		}

		// randomSeed is a uint here. Its setter converts the Lua double back with a uint cast.
		lua.Translator.Push(objReturn.randomSeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_emission(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index emission on a nil(c#) value");
		}

		// Every module property from here to textureSheetAnimation returns a Unity struct, and
		// these getters push it with PushValue instead of Push. In Unity these module structs act
		// as handles to the particle system they were read from.
		lua.Translator.PushValue(objReturn.emission);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_shape(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index shape on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.shape);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_velocityOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index velocityOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.velocityOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_limitVelocityOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index limitVelocityOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.limitVelocityOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_inheritVelocity(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index inheritVelocity on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.inheritVelocity);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_forceOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index forceOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.forceOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_colorOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index colorOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.colorOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_colorBySpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index colorBySpeed on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.colorBySpeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_sizeOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index sizeOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.sizeOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_sizeBySpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index sizeBySpeed on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.sizeBySpeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_rotationOverLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index rotationOverLifetime on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.rotationOverLifetime);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_rotationBySpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index rotationBySpeed on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.rotationBySpeed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_externalForces(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index externalForces on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.externalForces);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_collision(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index collision on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.collision);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_subEmitters(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index subEmitters on a nil(c#) value");
		}

		lua.Translator.PushValue(objReturn.subEmitters);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_textureSheetAnimation(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		if(objReturn == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index textureSheetAnimation on a nil(c#) value");
		}

		// This is the last module getter. Like the rest, it raises a Lua error when slot 1 is nil,
		// before it reads the property.
		lua.Translator.PushValue(objReturn.textureSheetAnimation);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startDelay(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// Setters read the target object from slot 1 and the new value from slot 2. ToNumber
		// yields a double, narrowed here to float, so 0.1 from Lua is stored as 0.1f. Setters push
		// nothing and so return 0.
		objReturn.startDelay = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_loop(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// The value at slot 2, converted by ToBoolean, becomes the new loop flag. set_playOnAwake
		// below works the same way.
		objReturn.loop = lua.Translator.ToBoolean(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_playOnAwake(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.playOnAwake = lua.Translator.ToBoolean(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_time(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// The same double-to-float narrowing as set_startDelay. The new value sets the system's
		// playback time in seconds.
		objReturn.time = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_playbackSpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.playbackSpeed = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startSpeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.startSpeed = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startSize(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.startSize = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startColor(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// ToColor converts slot 2 into a Color before it is assigned. set_startRotation3D does the
		// same with ToVector3.
		objReturn.startColor = lua.Translator.ToColor(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startRotation(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.startRotation = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startRotation3D(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.startRotation3D = lua.Translator.ToVector3(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_startLifetime(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.startLifetime = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_gravityModifier(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		objReturn.gravityModifier = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_maxParticles(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// The int cast truncates toward zero, so 12.7 from Lua sets maxParticles to 12, and -3.9
		// sets it to -3.
		objReturn.maxParticles = (int)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_simulationSpace(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// The number is truncated to int and then cast to the enum, for example 1.8 becomes 1. C#
		// enum casts do not range-check, so any integer is stored.
		objReturn.simulationSpace = (UnityEngine.ParticleSystemSimulationSpace)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_scalingMode(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// Uses the same number-to-enum conversion as simulationSpace: truncate to int, then cast
		// without a range check.
		objReturn.scalingMode = (UnityEngine.ParticleSystemScalingMode)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_randomSeed(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		var objReturn = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);

		// A non-negative double is truncated by the uint cast, so 42.9 sets the seed to 42.
		objReturn.randomSeed = (uint)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetParticles(KeraLua.LuaState L)
	{
	    NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Three slots are expected here: the particle system, the particle array, and the number
		// of entries to apply.
		lua.CheckArgsCount(3);

        var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
		// ToArray produces a ParticleSystem.Particle[] from slot 2. size tells Unity how many
		// leading entries to use, so with a five-element array and size 3, only the first three
		// become the system's particles.
		var particles = lua.Translator.ToArray<UnityEngine.ParticleSystem.Particle>(2);
		var size = (int)lua.Translator.ToNumber(3);

	    objSelf.SetParticles(particles,size);
	    return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetParticles(KeraLua.LuaState L)
	{
	    NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);

        var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
		var particles = lua.Translator.ToArray<UnityEngine.ParticleSystem.Particle>(2);

	    // Unity writes live particles into the passed array, up to its length, and returns how
	    // many it wrote. That count is what gets pushed, so a 10-element array against a system
	    // with 4 live particles pushes 4.
	    var objReturn = objSelf.GetParticles(particles);
	    lua.Translator.Push(objReturn);
	    return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Simulate(KeraLua.LuaState L)
	{
		// Simulate has three overloads, told apart only by argument count with self included. Two
		// slots pass the time, three add withChildren, and four add restart.
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 2)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var t = (float)lua.Translator.ToNumber(2);
	        objSelf.Simulate(t);
	        return 0;
		}
	    else if(count == 3)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var t = (float)lua.Translator.ToNumber(2);
			var withChildren = lua.Translator.ToBoolean(3);
	        objSelf.Simulate(t,withChildren);
	        return 0;
	    }
	    else if(count == 4)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var t = (float)lua.Translator.ToNumber(2);
			var withChildren = lua.Translator.ToBoolean(3);
			var restart = lua.Translator.ToBoolean(4);
	        objSelf.Simulate(t,withChildren,restart);
	        return 0;
	    }

		// Any other count lands here, including a call with only self and no time. No simulation
		// step runs in that case.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Simulate");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Play(KeraLua.LuaState L)
	{
		// Play, Stop, Pause and Clear share one pattern. One slot calls the parameterless
		// overload, two slots pass slot 2 as withChildren, and any other count raises an error.
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 1)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
	        objSelf.Play();
	        return 0;
		}
	    else if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var withChildren = lua.Translator.ToBoolean(2);
	        objSelf.Play(withChildren);
	        return 0;
	    }

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Play");
		// Reached for zero slots or more than two, for example ps:Play(true, 1).
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Stop(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 1)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
	        objSelf.Stop();
	        return 0;
		}
	    else if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var withChildren = lua.Translator.ToBoolean(2);
	        objSelf.Stop(withChildren);
	        return 0;
	    }

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Stop");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Pause(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 1)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
	        objSelf.Pause();
	        return 0;
		}
	    else if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var withChildren = lua.Translator.ToBoolean(2);
	        objSelf.Pause(withChildren);
	        return 0;
	    }

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Pause");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Clear(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 1)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
	        objSelf.Clear();
	        return 0;
		}
	    else if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var withChildren = lua.Translator.ToBoolean(2);
	        objSelf.Clear(withChildren);
	        return 0;
	    }

		// Clear follows the same count rule. With zero slots or three or more, it raises this
		// error and clears nothing.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Clear");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int IsAlive(KeraLua.LuaState L)
	{
		// IsAlive also dispatches on count, but unlike the void methods it pushes Unity's bool
		// result and returns 1 in both branches.
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

		if(count == 1)
		{
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
	        var objReturn = objSelf.IsAlive();
	        lua.Translator.Push(objReturn);
	        return 1;
		}
	    else if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			var withChildren = lua.Translator.ToBoolean(2);
	        var objReturn = objSelf.IsAlive(withChildren);
	        lua.Translator.Push(objReturn);
	        return 1;
	    }

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.IsAlive");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Emit(KeraLua.LuaState L)
	{
		// Emit's two overloads put their arguments in different places. With two slots the
		// particle count is in slot 2. With three, the EmitParams are in slot 2 and the count
		// moves to slot 3.
		int count = NLua.LuaLib.LuaGetTop(L);
	    NorneLix.Lua lua = NorneLix.Lua.Inst;

	    if(count == 2)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			// The count is truncated by the int cast, so 3.7 emits 3 particles.
			var count_1 = (int)lua.Translator.ToNumber(2);
	        objSelf.Emit(count_1);
	        return 0;
	    }
	    else if(count == 3)
	    {
            var objSelf = lua.Translator.ToObject<UnityEngine.ParticleSystem>(1);
			// ToAny returns an object, and this cast unboxes it, so slot 2 must hold a boxed
			// EmitParams. Any other type throws InvalidCastException, and null throws
			// NullReferenceException.
			var emitParams = (UnityEngine.ParticleSystem.EmitParams)lua.Translator.ToAny(2);
			var count_1 = (int)lua.Translator.ToNumber(3);
	        objSelf.Emit(emitParams,count_1);
	        return 0;
	    }

		NLua.LuaLib.LuaLError(L, "invalid arguments to method: ParticleSystem.Emit");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The two operands of Lua's == arrive in slots 1 and 2.
		lua.CheckArgsCount( 2);

        // Both operands go through as, so a value that is not a UnityEngine.Object becomes null
        // before the comparison.
        var left = lua.Translator.ToObject(1) as UnityEngine.Object;
        var right = lua.Translator.ToObject(2) as UnityEngine.Object;
        // This uses UnityEngine.Object's overloaded ==, which compares the engine objects and
        // treats a destroyed object as equal to null. Two references to the same live component
        // give true.
        bool result = left == right;

        // Pushes the bool, and Lua uses it as the result of the == expression that triggered __eq.
        lua.Translator.Push(result);
        return 1;
	}
}
