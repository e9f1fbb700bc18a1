/*
 * Exposes UnityEngine.AudioSource to Lua scripts through the NorneLix binding layer. Regist builds
 * two tables, one of callable functions and one of property getter/setter pairs, and hands them to
 * RegistLib together with the AudioSource type and Behaviour as its parent type. Each callback
 * follows the Lua C-function convention: it reads any arguments from the Lua stack, with the
 * AudioSource receiver at index 1 for instance members, calls the matching Unity or DOTween
 * member, pushes any results and returns how many it pushed. All callbacks share the
 * NorneLix.Lua.Inst singleton for stack conversion, and the static classType field backs
 * GetClassType.
 */
using System;
using AOT;
using DG.Tweening;
using NorneLix;
using KeraLua;

/// <summary>
/// Holds only static callbacks, and scripts reach them only through the delegates that Regist
/// registers.
/// </summary>
public class AudioSourceWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua code can obtain the reflected Type of AudioSource without
	/// naming it through reflection itself.
	/// </summary>
	static Type classType = typeof(UnityEngine.AudioSource);

	/// <summary>
	/// Instances carry no state; nothing in the wrapper reads an instance field.
	/// </summary>
	public AudioSourceWrap() { }

	/// <summary>
	/// Must run before any script uses UnityEngine.AudioSource, because the names in the two arrays
	/// are what scripts call; a callback left out of regs or fields compiles but stays unreachable
	/// from Lua.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// Entries here are invoked as functions. Instance methods expect the AudioSource at index
		// 1, so Lua calls them with colon syntax, while New, GetClassType and PlayClipAtPoint read
		// no receiver. The __eq name is the Lua metamethod, so Lua's == operator on two wrapped
		// values routes to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
{
			new LuaMethod("New",_CreateAudioSource),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Play", Play),
			new LuaMethod("PlayDelayed", PlayDelayed),
			new LuaMethod("PlayScheduled", PlayScheduled),
			new LuaMethod("SetScheduledStartTime", SetScheduledStartTime),
			new LuaMethod("SetScheduledEndTime", SetScheduledEndTime),
			new LuaMethod("Stop", Stop),
			new LuaMethod("Pause", Pause),
			new LuaMethod("UnPause", UnPause),
			new LuaMethod("PlayOneShot", PlayOneShot),
			new LuaMethod("PlayClipAtPoint", PlayClipAtPoint),
			new LuaMethod("SetCustomCurve", SetCustomCurve),
			new LuaMethod("GetCustomCurve", GetCustomCurve),
			new LuaMethod("GetOutputData", GetOutputData),
			new LuaMethod("GetSpectrumData", GetSpectrumData),
			new LuaMethod("SetSpatializerFloat", SetSpatializerFloat),
			new LuaMethod("GetSpatializerFloat", GetSpatializerFloat),
			new LuaMethod("DOFade", DOFade),
			new LuaMethod("DOPitch", DOPitch),
			new LuaMethod("__eq",Lua_Eq),
		};

		// Each field pairs a getter and a setter under its Lua property name; isPlaying has a null
		// setter, making it the only read-only field here.
		LuaField[] fields = new LuaField[]
{
			new LuaField("volume", get_volume, set_volume),
			new LuaField("pitch", get_pitch, set_pitch),
			new LuaField("time", get_time, set_time),
			new LuaField("timeSamples", get_timeSamples, set_timeSamples),
			new LuaField("clip", get_clip, set_clip),
			new LuaField("outputAudioMixerGroup", get_outputAudioMixerGroup, set_outputAudioMixerGroup),
			new LuaField("isPlaying", get_isPlaying, null),
			new LuaField("loop", get_loop, set_loop),
			new LuaField("ignoreListenerVolume", get_ignoreListenerVolume, set_ignoreListenerVolume),
			new LuaField("playOnAwake", get_playOnAwake, set_playOnAwake),
			new LuaField("ignoreListenerPause", get_ignoreListenerPause, set_ignoreListenerPause),
			new LuaField("velocityUpdateMode", get_velocityUpdateMode, set_velocityUpdateMode),
			new LuaField("panStereo", get_panStereo, set_panStereo),
			new LuaField("spatialBlend", get_spatialBlend, set_spatialBlend),
			new LuaField("spatialize", get_spatialize, set_spatialize),
			new LuaField("reverbZoneMix", get_reverbZoneMix, set_reverbZoneMix),
			new LuaField("bypassEffects", get_bypassEffects, set_bypassEffects),
			new LuaField("bypassListenerEffects", get_bypassListenerEffects, set_bypassListenerEffects),
			new LuaField("bypassReverbZones", get_bypassReverbZones, set_bypassReverbZones),
			new LuaField("dopplerLevel", get_dopplerLevel, set_dopplerLevel),
			new LuaField("spread", get_spread, set_spread),
			new LuaField("priority", get_priority, set_priority),
			new LuaField("mute", get_mute, set_mute),
			new LuaField("minDistance", get_minDistance, set_minDistance),
			new LuaField("maxDistance", get_maxDistance, set_maxDistance),
			new LuaField("rolloffMode", get_rolloffMode, set_rolloffMode),
		};

		// The library name string matches the full C# type name, and Behaviour is passed as the
		// parent type.
		lua.RegistLib(
			"UnityEngine.AudioSource",
			typeof(UnityEngine.AudioSource),
			regs,
			fields,
			typeof(UnityEngine.Behaviour)
		);
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so AOT compilers such as IL2CPP can generate a native
	/// entry point for it; every callback in this class carries it and is static for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateAudioSource(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		// Only the stack height is read from L; a height of 0 means New was called with no
		// arguments.
		var argc = NLua.LuaLib.LuaGetTop(L);

		if (argc == 0)
		{
			var obj = new UnityEngine.AudioSource();
			lua.Translator.Push(obj);
			return 1;
		}
		else
		{
			// Any argument at all, e.g. AudioSource.New(1) with a stack height of 1, takes this
			// branch and raises a Lua error instead of creating an object.
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: AudioSource.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		// Ignores any arguments and pushes exactly one value, the cached classType.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	/// <summary>
	/// Getter pattern shared by every get_ method below: convert index 1 to an AudioSource, report
	/// a Lua error naming the field if that yields null, then push the property and return 1 to
	/// signal one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_volume(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		// Stack reads go through the shared Inst translator rather than through L; L itself is
		// used only for raising the error.
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			// The message carries the field name, so a script error identifies which property was
			// read on a missing receiver.
			NLua.LuaLib.LuaLError(L, "attempt to index volume on a nil(c#) value");
		}

		lua.Translator.Push(self.volume);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_pitch(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index pitch on a nil(c#) value");
		}

		lua.Translator.Push(self.pitch);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_time(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index time on a nil(c#) value");
		}

		lua.Translator.Push(self.time);
		return 1;
	}
	
	/// <summary>
	/// Gives the playback position as an int count of samples, whereas time gives the same position
	/// in seconds as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_timeSamples(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index timeSamples on a nil(c#) value");
		}

		lua.Translator.Push(self.timeSamples);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_clip(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index clip on a nil(c#) value");
		}

		// With no clip assigned, Unity returns null and that null is what gets handed to Push.
		lua.Translator.Push(self.clip);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_outputAudioMixerGroup(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index outputAudioMixerGroup on a nil(c#) value");
		}

		lua.Translator.Push(self.outputAudioMixerGroup);
		return 1;
	}
	
	/// <summary>
	/// Backs the one field registered without a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_isPlaying(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index isPlaying on a nil(c#) value");
		}

		lua.Translator.Push(self.isPlaying);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_loop(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index loop on a nil(c#) value");
		}

		lua.Translator.Push(self.loop);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_ignoreListenerVolume(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index ignoreListenerVolume on a nil(c#) value");
		}

		lua.Translator.Push(self.ignoreListenerVolume);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_playOnAwake(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index playOnAwake on a nil(c#) value");
		}

		lua.Translator.Push(self.playOnAwake);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_ignoreListenerPause(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index ignoreListenerPause on a nil(c#) value");
		}

		lua.Translator.Push(self.ignoreListenerPause);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_velocityUpdateMode(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index velocityUpdateMode on a nil(c#) value");
		}

		// Pushes an enum value; the matching setter expects the enum's integer form at index 2.
		lua.Translator.Push(self.velocityUpdateMode);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_panStereo(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index panStereo on a nil(c#) value");
		}

		lua.Translator.Push(self.panStereo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_spatialBlend(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index spatialBlend on a nil(c#) value");
		}

		lua.Translator.Push(self.spatialBlend);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_spatialize(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index spatialize on a nil(c#) value");
		}

		lua.Translator.Push(self.spatialize);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_reverbZoneMix(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index reverbZoneMix on a nil(c#) value");
		}

		lua.Translator.Push(self.reverbZoneMix);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bypassEffects(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index bypassEffects on a nil(c#) value");
		}

		lua.Translator.Push(self.bypassEffects);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bypassListenerEffects(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index bypassListenerEffects on a nil(c#) value");
		}

		lua.Translator.Push(self.bypassListenerEffects);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bypassReverbZones(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index bypassReverbZones on a nil(c#) value");
		}

		lua.Translator.Push(self.bypassReverbZones);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_dopplerLevel(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index dopplerLevel on a nil(c#) value");
		}

		lua.Translator.Push(self.dopplerLevel);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_spread(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index spread on a nil(c#) value");
		}

		lua.Translator.Push(self.spread);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_priority(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index priority on a nil(c#) value");
		}

		lua.Translator.Push(self.priority);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_mute(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index mute on a nil(c#) value");
		}

		lua.Translator.Push(self.mute);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_minDistance(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index minDistance on a nil(c#) value");
		}

		lua.Translator.Push(self.minDistance);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_maxDistance(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index maxDistance on a nil(c#) value");
		}

		lua.Translator.Push(self.maxDistance);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_rolloffMode(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		
		if (self == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index rolloffMode on a nil(c#) value");
		}

		lua.Translator.Push(self.rolloffMode);
		return 1;
	}
	
	/// <summary>
	/// Setter pattern shared by every set_ method: the receiver comes from index 1 and the new
	/// value from index 2, and returning 0 tells Lua nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_volume(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// ToNumber's result is narrowed to float, e.g. 0.3 becomes the nearest float 0.300000012,
		// so reading volume back may not return the exact number written.
		self.volume = (float)lua.Translator.ToNumber(2);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_pitch(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.pitch = (float)lua.Translator.ToNumber(2);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_time(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.time = (float)lua.Translator.ToNumber(2);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_timeSamples(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// The (int) cast truncates toward zero, so 1024.9 becomes 1024 and -3.7 becomes -3.
		self.timeSamples = (int)lua.Translator.ToNumber(2);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_clip(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// ToAny's result is cast, not converted: a null result clears the clip, while an object of
		// any other type makes the cast throw InvalidCastException.
		self.clip = (UnityEngine.AudioClip)lua.Translator.ToAny(2);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_outputAudioMixerGroup(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// Same cast rule as clip, with AudioMixerGroup as the required type.
		self.outputAudioMixerGroup = (UnityEngine.Audio.AudioMixerGroup)lua.Translator.ToAny(2);
		return 0;
	}	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_loop(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// Boolean fields all read their value with ToBoolean from index 2; this one and the ones
		// below follow the same shape.
		self.loop = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_ignoreListenerVolume(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.ignoreListenerVolume = lua.Translator.ToBoolean(2);
		return 0;
	}	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_playOnAwake(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.playOnAwake = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_ignoreListenerPause(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.ignoreListenerPause = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_velocityUpdateMode(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// The number is truncated to int and then cast to the enum; C# enum casts do not validate,
		// so an integer that names no member is still assigned as is.
		self.velocityUpdateMode = (UnityEngine.AudioVelocityUpdateMode)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_panStereo(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.panStereo = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_spatialBlend(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.spatialBlend = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_spatialize(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.spatialize = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_reverbZoneMix(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.reverbZoneMix = (float)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_bypassEffects(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.bypassEffects = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_bypassListenerEffects(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.bypassListenerEffects = lua.Translator.ToBoolean(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_bypassReverbZones(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.bypassReverbZones = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_dopplerLevel(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.dopplerLevel = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_spread(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.spread = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_priority(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// Truncated to int before Unity receives it, e.g. 128.6 becomes 128.
		self.priority = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_mute(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.mute = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_minDistance(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.minDistance = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_maxDistance(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.maxDistance = (float)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_rolloffMode(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		// Same two-step cast as velocityUpdateMode: e.g. 1.0 becomes int 1 and then the
		// AudioRolloffMode whose underlying value is 1.
		self.rolloffMode = (UnityEngine.AudioRolloffMode)(int)lua.Translator.ToNumber(2);
		return 0;
	}	

	/// <summary>
	/// Chooses an overload by stack height: 1 means only the receiver, so the parameterless Play
	/// runs; 2 adds a delay passed to the ulong overload; any other height is a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Play(LuaState L)
	{
		var argc = NLua.LuaLib.LuaGetTop(L);
		var lua = NorneLix.Lua.Inst;

		if (argc == 1)
		{
			var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
			self.Play();
			return 0;
		}
		else if (argc == 2)
		{
			var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
			// The cast to ulong drops any fraction, e.g. 441.9 becomes 441.
			var delay = (ulong)lua.Translator.ToNumber(2);
			self.Play(delay);
			return 0;
		}
		else
		{
			// Reached for a height of 0 or 3 and up, e.g. src:Play(1, 2).
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: AudioSource.Play");
			return 0;
		}
	}

	/// <summary>
	/// Expects the receiver and one delay; the count given to CheckArgsCount includes the receiver
	/// at index 1. Unlike Play's second form, the delay stays a float in seconds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int PlayDelayed(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var delay = (float)lua.Translator.ToNumber(2);
		self.PlayDelayed(delay);
		return 0;

	}
	
	/// <summary>
	/// The time is passed without a float cast, so it keeps the precision of ToNumber's result;
	/// Unity schedules against AudioSettings.dspTime, which is a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int PlayScheduled(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var time = lua.Translator.ToNumber(2);
		self.PlayScheduled(time);
		return 0;

	}
	
	/// <summary>
	/// Same argument layout and unnarrowed time as PlayScheduled; Unity applies it to a sound
	/// already scheduled with PlayScheduled.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetScheduledStartTime(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var time = lua.Translator.ToNumber(2);
		self.SetScheduledStartTime(time);
		return 0;

	}
	
	/// <summary>
	/// Mirrors SetScheduledStartTime for the end time of a scheduled sound.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetScheduledEndTime(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var time = lua.Translator.ToNumber(2);
		self.SetScheduledEndTime(time);
		return 0;

	}
	
	/// <summary>
	/// Takes only the receiver; Stop, Pause and UnPause share this one-argument shape and push
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Stop(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(1);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.Stop();
		return 0;

	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Pause(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.Pause();
		return 0;

	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int UnPause(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(1);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
		self.UnPause();
		return 0;

	}

	/// <summary>
	/// Overloads by height: 2 plays the clip from index 2 at the source's volume, 3 adds a
	/// volumeScale multiplier read from index 3; other heights are a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int PlayOneShot(LuaState L)
	{
		var argc = NLua.LuaLib.LuaGetTop(L);
		var lua = NorneLix.Lua.Inst;

		if (argc == 2)
		{
			var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
			// Cast like set_clip, so a non-AudioClip object at index 2 throws
			// InvalidCastException.
			var clip = (UnityEngine.AudioClip)lua.Translator.ToAny(2);
			self.PlayOneShot(clip);
			return 0;
		}
		else if (argc == 3)
		{
			var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
			var clip = (UnityEngine.AudioClip)lua.Translator.ToAny(2);
			var volumeScale = (float)lua.Translator.ToNumber(3);
			self.PlayOneShot(clip, volumeScale);
			return 0;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: AudioSource.PlayOneShot");
			return 0;
		}
	}

	/// <summary>
	/// Wraps a static Unity method, so there is no receiver: the clip is at index 1 and Lua must
	/// use dot syntax, e.g. AudioSource.PlayClipAtPoint(clip, pos); colon syntax would push an
	/// extra value first and shift the clip to index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int PlayClipAtPoint(LuaState L)
	{
		var argc = NLua.LuaLib.LuaGetTop(L);
		var lua = NorneLix.Lua.Inst;

		if (argc == 2)
		{
			var clip = (UnityEngine.AudioClip)lua.Translator.ToAny(1);
			// ToVector3 converts index 2 into the Vector3 world position where the clip plays.
			var position = lua.Translator.ToVector3(2);
			UnityEngine.AudioSource.PlayClipAtPoint(clip, position);
			return 0;
		}
		else if (argc == 3)
		{
			var clip = (UnityEngine.AudioClip)lua.Translator.ToAny(1);
			var position = lua.Translator.ToVector3(2);
			var volume = (float)lua.Translator.ToNumber(3);
			UnityEngine.AudioSource.PlayClipAtPoint(clip, position, volume);
			return 0;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: AudioSource.PlayClipAtPoint");
			return 0;
		}
	}

	/// <summary>
	/// Index 2 holds the integer value of AudioSourceCurveType and index 3 an AnimationCurve, cast
	/// the same way as clip.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetCustomCurve(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(3);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var type = (UnityEngine.AudioSourceCurveType)(int)lua.Translator.ToNumber(2);
        var curve = (UnityEngine.AnimationCurve)lua.Translator.ToAny(3);
		self.SetCustomCurve(type, curve);
		return 0;

	}
	
	/// <summary>
	/// Reads the curve type the same way as SetCustomCurve and returns the curve as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetCustomCurve(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var type = (UnityEngine.AudioSourceCurveType)(int)lua.Translator.ToNumber(2);
		var ret = self.GetCustomCurve(type);
		// Pushed with PushObject rather than Push, the same call used for the tweens below.
		lua.Translator.PushObject(ret);
		return 1;

	}
	
	/// <summary>
	/// Unity writes into the samples array obtained from index 2, filling as many samples as the
	/// array holds; nothing is pushed, so the call returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetOutputData(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(3);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var samples = lua.Translator.ToArray<System.Single>(2);
        var channel = (int)lua.Translator.ToNumber(3);
		self.GetOutputData(samples, channel);
		return 0;

	}
	
	/// <summary>
	/// Same array handling as GetOutputData, plus an FFTWindow given as its integer value at index
	/// 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetSpectrumData(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(4);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var samples = lua.Translator.ToArray<System.Single>(2);
        var channel = (int)lua.Translator.ToNumber(3);
        var window = (UnityEngine.FFTWindow)(int)lua.Translator.ToNumber(4);
		self.GetSpectrumData(samples, channel, window);
		return 0;

	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetSpatializerFloat(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(3);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var index = (int)lua.Translator.ToNumber(2);
        var value = (float)lua.Translator.ToNumber(3);
		// Unity's boolean result, true when the spatializer accepted the parameter, becomes the
		// single return value.
		var ret = self.SetSpatializerFloat(index, value);
		lua.Translator.Push(ret);
		return 1;

	}
	
	/// <summary>
	/// Returns two values to Lua, success flag first and parameter value second, so a script writes
	/// local ok, v = src:GetSpatializerFloat(i).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetSpatializerFloat(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var index = (int)lua.Translator.ToNumber(2);
        // The out argument of GetSpatializerFloat overwrites this 0 before it is pushed.
        var value = (float)0;
		var ret = self.GetSpatializerFloat(index, out value);
		lua.Translator.Push(ret);
		lua.Translator.Push(value);
		return 2;

	}	

	/// <summary>
	/// Handles Lua == between two wrapped values; each operand is read as a plain object and cast
	/// with as, so anything that is not a UnityEngine.Object becomes null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(2);

		var l_op1 = lua.Translator.ToObject(1) as UnityEngine.Object;
        var l_op2 = lua.Translator.ToObject(2) as UnityEngine.Object;

        // Uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as equal
        // to null; two non-Unity operands compare true because both became null.
        var ret = l_op1 == l_op2;
		lua.Translator.Push(ret);
		return 1;
	}
	
	/// <summary>
	/// DOTween shortcut: starts a tween of volume toward endValue over duration seconds and pushes
	/// the tween object, returning one result so scripts can hold a handle to it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOFade(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(3);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var endValue = (float)lua.Translator.ToNumber(2);
        var duration = (float)lua.Translator.ToNumber(3);
		// The tween is created and started by this call, before Lua receives it.
		var t = self.DOFade(endValue, duration);
		lua.Translator.PushObject(t);
		return 1;
	}
	
	/// <summary>
	/// Same argument layout and single result as DOFade, but the tween drives pitch instead of
	/// volume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOPitch(LuaState L)
	{
		var lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(3);
        
        var self = lua.Translator.ToObject<UnityEngine.AudioSource>(1);
        var endValue = (float)lua.Translator.ToNumber(2);
        var duration = (float)lua.Translator.ToNumber(3);
		var t = self.DOPitch(endValue, duration);
		lua.Translator.PushObject(t);
		return 1;
	}

}
