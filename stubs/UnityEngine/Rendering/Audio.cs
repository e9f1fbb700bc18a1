// Stand-in for Unity's UnityEngine.AudioSource, AudioClip, AudioListener and
// UnityEngine.Audio.AudioMixerGroup (engine not available here): playback state and settings kept
// as data (Play/Pause/Stop change isPlaying; schedules, curves and spatializer values are
// remembered). No sound is decoded or played: sample reads are silence.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixerGroup : Object
	{
		internal AudioMixerGroup()
		{
		}
	}
}

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		internal float m_Length;

		AudioClip()
		{
		}

		/// <summary>Length in seconds (0 for the blank clips of this build).</summary>
		public float length { get { return m_Length; } }
	}

	public sealed class AudioListener : Behaviour
	{
		public AudioListener()
		{
		}
	}

	public sealed class AudioSource : Behaviour
	{
		AudioClip m_Clip;
		bool m_Playing;
		bool m_Paused;
		float m_Volume = 1f;
		float m_Pitch = 1f;
		bool m_Loop;
		bool m_Mute;
		float m_Time;
		bool m_PlayOnAwake = true;
		int m_Priority = 128;
		float m_PanStereo;
		float m_SpatialBlend;
		bool m_Spatialize;
		float m_ReverbZoneMix = 1f;
		bool m_BypassEffects;
		bool m_BypassListenerEffects;
		bool m_BypassReverbZones;
		float m_DopplerLevel = 1f;
		float m_Spread;
		float m_MinDistance = 1f;
		float m_MaxDistance = 500f;
		bool m_IgnoreListenerVolume;
		bool m_IgnoreListenerPause;
		AudioRolloffMode m_RolloffMode;
		AudioVelocityUpdateMode m_VelocityUpdateMode;
		Audio.AudioMixerGroup m_Output;
		double m_ScheduledStart = -1;
		double m_ScheduledEnd = -1;
		float m_PlayDelay;
		AnimationCurve[] m_CustomCurves = new AnimationCurve[4];
		List<int> m_SpatializerIndices = new List<int>();
		List<float> m_SpatializerValues = new List<float>();

		public AudioSource()
		{
		}

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }

		/// <summary>True between Play and Stop/Pause (a clip is needed; nothing ends it here, as there is no audio clock).</summary>
		public bool isPlaying { get { return m_Playing; } }

		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
		public float pitch { get { return m_Pitch; } set { m_Pitch = value; } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public bool mute { get { return m_Mute; } set { m_Mute = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		public int priority { get { return m_Priority; } set { m_Priority = Mathf.Clamp(value, 0, 256); } }
		public float panStereo { get { return m_PanStereo; } set { m_PanStereo = Mathf.Clamp(value, -1f, 1f); } }
		public float spatialBlend { get { return m_SpatialBlend; } set { m_SpatialBlend = Mathf.Clamp01(value); } }
		public bool spatialize { get { return m_Spatialize; } set { m_Spatialize = value; } }
		public float reverbZoneMix { get { return m_ReverbZoneMix; } set { m_ReverbZoneMix = Mathf.Clamp(value, 0f, 1.1f); } }
		public bool bypassEffects { get { return m_BypassEffects; } set { m_BypassEffects = value; } }
		public bool bypassListenerEffects { get { return m_BypassListenerEffects; } set { m_BypassListenerEffects = value; } }
		public bool bypassReverbZones { get { return m_BypassReverbZones; } set { m_BypassReverbZones = value; } }
		public float dopplerLevel { get { return m_DopplerLevel; } set { m_DopplerLevel = Mathf.Clamp(value, 0f, 5f); } }
		public float spread { get { return m_Spread; } set { m_Spread = Mathf.Clamp(value, 0f, 360f); } }
		public float minDistance { get { return m_MinDistance; } set { m_MinDistance = Mathf.Max(value, 0f); } }
		public float maxDistance { get { return m_MaxDistance; } set { m_MaxDistance = Mathf.Max(value, m_MinDistance); } }
		public bool ignoreListenerVolume { get { return m_IgnoreListenerVolume; } set { m_IgnoreListenerVolume = value; } }
		public bool ignoreListenerPause { get { return m_IgnoreListenerPause; } set { m_IgnoreListenerPause = value; } }
		public AudioRolloffMode rolloffMode { get { return m_RolloffMode; } set { m_RolloffMode = value; } }
		public AudioVelocityUpdateMode velocityUpdateMode { get { return m_VelocityUpdateMode; } set { m_VelocityUpdateMode = value; } }
		public Audio.AudioMixerGroup outputAudioMixerGroup { get { return m_Output; } set { m_Output = value; } }

		/// <summary>Playback position in seconds, clamped to the clip.</summary>
		public float time
		{
			get { return m_Time; }
			set { m_Time = Mathf.Clamp(value, 0f, m_Clip != null ? m_Clip.length : 0f); }
		}

		/// <summary>Playback position in samples (44100 per second here).</summary>
		public int timeSamples
		{
			get { return (int)(m_Time * 44100f); }
			set { time = value / 44100f; }
		}

		public void Play()
		{
			Play(0UL);
		}

		/// <summary>delay is in samples at 44100 Hz, as Unity reads it.</summary>
		public void Play(ulong delay)
		{
			if (m_Clip == null)
				return;
			if (!m_Paused)
				m_Time = 0f;
			m_PlayDelay = delay / 44100f;
			m_Playing = true;
			m_Paused = false;
		}

		public void PlayDelayed(float delay)
		{
			Play((ulong)(Mathf.Max(delay, 0f) * 44100f));
		}

		public void PlayScheduled(double time)
		{
			m_ScheduledStart = time;
			Play();
		}

		public void SetScheduledStartTime(double time)
		{
			m_ScheduledStart = time;
		}

		public void SetScheduledEndTime(double time)
		{
			m_ScheduledEnd = time;
		}

		public void Stop()
		{
			m_Playing = false;
			m_Paused = false;
			m_Time = 0f;
		}

		public void Pause()
		{
			if (!m_Playing)
				return;
			m_Playing = false;
			m_Paused = true;
		}

		public void UnPause()
		{
			if (!m_Paused)
				return;
			m_Paused = false;
			m_Playing = true;
		}

		/// <summary>A one-shot does not change the source's own clip or state.</summary>
		public void PlayOneShot(AudioClip clip)
		{
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			PlayClipAtPoint(clip, position, 1f);
		}

		/// <summary>As Unity: a "One shot audio" object at position plays the clip and is destroyed after the clip's length.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.spatialBlend = 1f;
			source.volume = volume;
			source.Play();
			Destroy(go, clip != null ? clip.length : 0f);
		}

		/// <summary>Silence: the samples are zeroed.</summary>
		public void GetOutputData(float[] samples, int channel)
		{
			if (samples != null)
				System.Array.Clear(samples, 0, samples.Length);
		}

		/// <summary>Silence: every band is zero.</summary>
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			if (samples != null)
				System.Array.Clear(samples, 0, samples.Length);
		}

		public void SetCustomCurve(AudioSourceCurveType type, AnimationCurve curve)
		{
			m_CustomCurves[(int)type] = curve;
		}

		public AnimationCurve GetCustomCurve(AudioSourceCurveType type)
		{
			return m_CustomCurves[(int)type];
		}

		/// <summary>Remembers the value; false (as Unity answers) when spatialize is off.</summary>
		public bool SetSpatializerFloat(int index, float value)
		{
			if (!m_Spatialize)
				return false;
			int i = m_SpatializerIndices.IndexOf(index);
			if (i >= 0) m_SpatializerValues[i] = value;
			else
			{
				m_SpatializerIndices.Add(index);
				m_SpatializerValues.Add(value);
			}
			return true;
		}

		public bool GetSpatializerFloat(int index, out float value)
		{
			int i = m_SpatializerIndices.IndexOf(index);
			value = i >= 0 ? m_SpatializerValues[i] : 0f;
			return m_Spatialize && i >= 0;
		}
	}
}
