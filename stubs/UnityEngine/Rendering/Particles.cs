// Stand-in for Unity's UnityEngine.ParticleSystem (with its Particle, EmitParams and module
// types) and the legacy UnityEngine.Particle, ParticleEmitter and ParticleAnimator (engine not
// available here): settings and play state kept as data, and particles kept as a list that
// Emit adds to and Simulate ages. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public struct Particle
		{
			Vector3 m_Position;
			Vector3 m_Velocity;
			float m_Lifetime;
			float m_StartLifetime;
			float m_Size;
			float m_Rotation;
			Color32 m_Color;

			public Vector3 position { get { return m_Position; } set { m_Position = value; } }
			public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
			public float remainingLifetime { get { return m_Lifetime; } set { m_Lifetime = value; } }
			public float startLifetime { get { return m_StartLifetime; } set { m_StartLifetime = value; } }
			public float startSize { get { return m_Size; } set { m_Size = value; } }
			public float rotation { get { return m_Rotation; } set { m_Rotation = value; } }
			public Color32 startColor { get { return m_Color; } set { m_Color = value; } }
		}

		public struct EmitParams
		{
		}

		// Module handles, as Unity 5.x hands them out (their settings are not simulated here).
		public struct CollisionModule { }
		public struct ColorBySpeedModule { }
		public struct ColorOverLifetimeModule { }
		public struct EmissionModule { }
		public struct ExternalForcesModule { }
		public struct ForceOverLifetimeModule { }
		public struct InheritVelocityModule { }
		public struct LimitVelocityOverLifetimeModule { }
		public struct RotationBySpeedModule { }
		public struct RotationOverLifetimeModule { }
		public struct ShapeModule { }
		public struct SizeBySpeedModule { }
		public struct SizeOverLifetimeModule { }
		public struct SubEmittersModule { }
		public struct TextureSheetAnimationModule { }
		public struct VelocityOverLifetimeModule { }

		bool m_Playing;
		bool m_Paused;
		float m_Time;
		float m_Duration = 5f;
		bool m_Loop = true;
		bool m_PlayOnAwake = true;
		float m_StartDelay;
		float m_StartLifetime = 5f;
		float m_StartSpeed = 5f;
		float m_StartSize = 1f;
		Color m_StartColor = Color.white;
		float m_StartRotation;
		Vector3 m_StartRotation3D;
		float m_GravityModifier;
		int m_MaxParticles = 1000;
		float m_PlaybackSpeed = 1f;
		uint m_RandomSeed;
		ParticleSystemSimulationSpace m_SimulationSpace;
		ParticleSystemScalingMode m_ScalingMode = ParticleSystemScalingMode.Local;
		List<Particle> m_Particles = new List<Particle>();

		public ParticleSystem()
		{
		}

		public bool isPlaying { get { return m_Playing; } }
		public bool isPaused { get { return m_Paused; } }
		public bool isStopped { get { return !m_Playing && !m_Paused; } }
		public int particleCount { get { return m_Particles.Count; } }
		public float duration { get { return m_Duration; } }

		public float time { get { return m_Time; } set { m_Time = Mathf.Clamp(value, 0f, m_Duration); } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
		public float startDelay { get { return m_StartDelay; } set { m_StartDelay = value; } }
		public float startLifetime { get { return m_StartLifetime; } set { m_StartLifetime = value; } }
		public float startSpeed { get { return m_StartSpeed; } set { m_StartSpeed = value; } }
		public float startSize { get { return m_StartSize; } set { m_StartSize = value; } }
		public Color startColor { get { return m_StartColor; } set { m_StartColor = value; } }
		public float startRotation { get { return m_StartRotation; } set { m_StartRotation = value; } }
		public Vector3 startRotation3D { get { return m_StartRotation3D; } set { m_StartRotation3D = value; } }
		public float gravityModifier { get { return m_GravityModifier; } set { m_GravityModifier = value; } }
		public int maxParticles { get { return m_MaxParticles; } set { m_MaxParticles = Mathf.Max(0, value); } }
		public float playbackSpeed { get { return m_PlaybackSpeed; } set { m_PlaybackSpeed = value; } }
		public uint randomSeed { get { return m_RandomSeed; } set { m_RandomSeed = value; } }
		public ParticleSystemSimulationSpace simulationSpace { get { return m_SimulationSpace; } set { m_SimulationSpace = value; } }
		public ParticleSystemScalingMode scalingMode { get { return m_ScalingMode; } set { m_ScalingMode = value; } }

		public CollisionModule collision { get { return new CollisionModule(); } }
		public ColorBySpeedModule colorBySpeed { get { return new ColorBySpeedModule(); } }
		public ColorOverLifetimeModule colorOverLifetime { get { return new ColorOverLifetimeModule(); } }
		public EmissionModule emission { get { return new EmissionModule(); } }
		public ExternalForcesModule externalForces { get { return new ExternalForcesModule(); } }
		public ForceOverLifetimeModule forceOverLifetime { get { return new ForceOverLifetimeModule(); } }
		public InheritVelocityModule inheritVelocity { get { return new InheritVelocityModule(); } }
		public LimitVelocityOverLifetimeModule limitVelocityOverLifetime { get { return new LimitVelocityOverLifetimeModule(); } }
		public RotationBySpeedModule rotationBySpeed { get { return new RotationBySpeedModule(); } }
		public RotationOverLifetimeModule rotationOverLifetime { get { return new RotationOverLifetimeModule(); } }
		public ShapeModule shape { get { return new ShapeModule(); } }
		public SizeBySpeedModule sizeBySpeed { get { return new SizeBySpeedModule(); } }
		public SizeOverLifetimeModule sizeOverLifetime { get { return new SizeOverLifetimeModule(); } }
		public SubEmittersModule subEmitters { get { return new SubEmittersModule(); } }
		public TextureSheetAnimationModule textureSheetAnimation { get { return new TextureSheetAnimationModule(); } }
		public VelocityOverLifetimeModule velocityOverLifetime { get { return new VelocityOverLifetimeModule(); } }

		// This system and, when asked, the ones below it.
		List<ParticleSystem> Targets(bool withChildren)
		{
			List<ParticleSystem> list = new List<ParticleSystem>();
			if (withChildren && gameObject != null)
				list.AddRange(GetComponentsInChildren<ParticleSystem>(true));
			if (!list.Contains(this))
				list.Insert(0, this);
			return list;
		}

		/// <summary>
		/// Play only sets flags: unlike Unity, which advances a playing system every frame, this
		/// stub never moves time or particles on its own, so they change only through Emit,
		/// Simulate, Clear and SetParticles.
		/// </summary>
		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
			{
				if (ps.isStopped)
					ps.m_Time = 0f;
				ps.m_Playing = true;
				ps.m_Paused = false;
			}
		}

		public void Stop() { Stop(true); }

		/// <summary>Stops emitting; the particles already out remain until they die (Unity's StopEmitting).</summary>
		public void Stop(bool withChildren)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
			{
				ps.m_Playing = false;
				ps.m_Paused = false;
				ps.m_Time = 0f;
			}
		}

		public void Pause() { Pause(true); }

		public void Pause(bool withChildren)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
			{
				ps.m_Playing = false;
				ps.m_Paused = true;
			}
		}

		public void Clear() { Clear(true); }

		public void Clear(bool withChildren)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
				ps.m_Particles.Clear();
		}

		public bool IsAlive() { return IsAlive(true); }

		/// <summary>True while playing or while particles remain.</summary>
		public bool IsAlive(bool withChildren)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
				if (ps.m_Playing || ps.m_Particles.Count > 0)
					return true;
			return false;
		}

		public void Simulate(float t) { Simulate(t, true, true); }

		public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }

		/// <summary>Fast-forwards by t seconds (from the start when restart) and leaves the system paused, as Unity does.</summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			foreach (ParticleSystem ps in Targets(withChildren))
			{
				if (restart)
				{
					ps.m_Particles.Clear();
					ps.m_Time = 0f;
				}
				ps.Advance(t);
				ps.m_Playing = false;
				ps.m_Paused = true;
			}
		}

		/// <summary>
		/// Advance only ages the particles already present and moves them in straight lines; unlike
		/// Unity's Simulate, it emits no new particles, and gravityModifier, startDelay and the
		/// modules have no effect.
		/// </summary>
		void Advance(float t)
		{
			float dt = t * m_PlaybackSpeed;
			float nt = m_Time + dt;
			m_Time = m_Loop && m_Duration > 0f ? nt % m_Duration : Mathf.Min(nt, m_Duration);
			for (int i = m_Particles.Count - 1; i >= 0; i--)
			{
				Particle p = m_Particles[i];
				p.remainingLifetime -= dt;
				if (p.remainingLifetime <= 0f)
				{
					m_Particles.RemoveAt(i);
					continue;
				}
				p.position += p.velocity * dt;
				m_Particles[i] = p;
			}
		}

		Particle NewParticle()
		{
			Particle p = new Particle();
			p.position = m_SimulationSpace == ParticleSystemSimulationSpace.World && gameObject != null ? transform.position : Vector3.zero;
			// Every particle gets the same start values and heads straight along +Z at startSpeed,
			// whereas Unity spreads positions and directions by the shape module and randomises
			// them per particle.
			p.velocity = Vector3.forward * m_StartSpeed;
			p.startLifetime = m_StartLifetime;
			p.remainingLifetime = m_StartLifetime;
			p.startSize = m_StartSize;
			p.rotation = m_StartRotation;
			p.startColor = m_StartColor;
			return p;
		}

		public void Emit(int count)
		{
			for (int i = 0; i < count && m_Particles.Count < m_MaxParticles; i++)
				m_Particles.Add(NewParticle());
		}

		/// <summary>
		/// emitParams is ignored here, so this does exactly what Emit(count) does; in Unity, the
		/// fields set on the EmitParams override the system's start values for the emitted
		/// particles.
		/// </summary>
		public void Emit(EmitParams emitParams, int count)
		{
			for (int i = 0; i < count && m_Particles.Count < m_MaxParticles; i++)
				m_Particles.Add(NewParticle());
		}

		/// <summary>Copies the live particles into particles; returns how many were written.</summary>
		public int GetParticles(Particle[] particles)
		{
			if (particles == null)
				return 0;
			int n = Mathf.Min(particles.Length, m_Particles.Count);
			for (int i = 0; i < n; i++)
				particles[i] = m_Particles[i];
			return n;
		}

		/// <summary>Replaces the live particles with the first size entries.</summary>
		public void SetParticles(Particle[] particles, int size)
		{
			m_Particles.Clear();
			if (particles == null)
				return;
			int n = Mathf.Min(Mathf.Min(size, particles.Length), m_MaxParticles);
			for (int i = 0; i < n; i++)
				if (particles[i].remainingLifetime > 0f)
					m_Particles.Add(particles[i]);
		}
	}

	/// <summary>A particle of the legacy particle system.</summary>
	public struct Particle
	{
		Vector3 m_Position;
		Vector3 m_Velocity;
		float m_Size;
		float m_Rotation;
		float m_AngularVelocity;
		float m_Energy;
		float m_StartEnergy;
		Color m_Color;

		public Vector3 position { get { return m_Position; } set { m_Position = value; } }
		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public float energy { get { return m_Energy; } set { m_Energy = value; } }
		public float startEnergy { get { return m_StartEnergy; } set { m_StartEnergy = value; } }
		public float size { get { return m_Size; } set { m_Size = value; } }
		public float rotation { get { return m_Rotation; } set { m_Rotation = value; } }
		public float angularVelocity { get { return m_AngularVelocity; } set { m_AngularVelocity = value; } }
		public Color color { get { return m_Color; } set { m_Color = value; } }
	}

	public class ParticleEmitter : Component
	{
		bool m_Enabled = true;
		bool m_Emit = true;
		float m_MinSize = 0.1f;
		float m_MaxSize = 0.1f;
		float m_MinEnergy = 3f;
		float m_MaxEnergy = 3f;
		float m_MinEmission = 50f;
		float m_MaxEmission = 50f;
		float m_EmitterVelocityScale = 0.05f;
		Vector3 m_WorldVelocity;
		Vector3 m_LocalVelocity;
		Vector3 m_RndVelocity;
		bool m_UseWorldSpace = true;
		bool m_RndRotation;
		float m_AngularVelocity;
		float m_RndAngularVelocity;
		List<Particle> m_Particles = new List<Particle>();

		internal ParticleEmitter()
		{
		}

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool emit { get { return m_Emit; } set { m_Emit = value; } }
		public float minSize { get { return m_MinSize; } set { m_MinSize = value; } }
		public float maxSize { get { return m_MaxSize; } set { m_MaxSize = value; } }
		public float minEnergy { get { return m_MinEnergy; } set { m_MinEnergy = value; } }
		public float maxEnergy { get { return m_MaxEnergy; } set { m_MaxEnergy = value; } }
		public float minEmission { get { return m_MinEmission; } set { m_MinEmission = value; } }
		public float maxEmission { get { return m_MaxEmission; } set { m_MaxEmission = value; } }
		public float emitterVelocityScale { get { return m_EmitterVelocityScale; } set { m_EmitterVelocityScale = value; } }
		public Vector3 worldVelocity { get { return m_WorldVelocity; } set { m_WorldVelocity = value; } }
		public Vector3 localVelocity { get { return m_LocalVelocity; } set { m_LocalVelocity = value; } }
		public Vector3 rndVelocity { get { return m_RndVelocity; } set { m_RndVelocity = value; } }
		public bool useWorldSpace { get { return m_UseWorldSpace; } set { m_UseWorldSpace = value; } }
		public bool rndRotation { get { return m_RndRotation; } set { m_RndRotation = value; } }
		public float angularVelocity { get { return m_AngularVelocity; } set { m_AngularVelocity = value; } }
		public float rndAngularVelocity { get { return m_RndAngularVelocity; } set { m_RndAngularVelocity = value; } }
		public int particleCount { get { return m_Particles.Count; } }

		public Particle[] particles
		{
			get { return m_Particles.ToArray(); }
			set { m_Particles = value != null ? new List<Particle>(value) : new List<Particle>(); }
		}

		public void ClearParticles()
		{
			m_Particles.Clear();
		}

		/// <summary>Emits a random count between minEmission and maxEmission.</summary>
		public void Emit()
		{
			Emit(Mathf.RoundToInt(Random.Range(m_MinEmission, m_MaxEmission)));
		}

		/// <summary>
		/// emitterVelocityScale is never read in this stub, so particles do not inherit the
		/// emitter's own motion as Unity's legacy emitter makes them do.
		/// </summary>
		public void Emit(int count)
		{
			Vector3 origin = m_UseWorldSpace && gameObject != null ? transform.position : Vector3.zero;
			for (int i = 0; i < count; i++)
			{
				Vector3 rnd = new Vector3(Random.Range(-1f, 1f) * m_RndVelocity.x, Random.Range(-1f, 1f) * m_RndVelocity.y, Random.Range(-1f, 1f) * m_RndVelocity.z);
				Vector3 local = gameObject != null ? transform.rotation * m_LocalVelocity : m_LocalVelocity;
				float energy = Random.Range(m_MinEnergy, m_MaxEnergy);
				Emit(origin, m_WorldVelocity + local + rnd, Random.Range(m_MinSize, m_MaxSize), energy, Color.white,
					m_RndRotation ? Random.Range(0f, 360f) : 0f, m_AngularVelocity + Random.Range(-1f, 1f) * m_RndAngularVelocity);
			}
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color)
		{
			Emit(pos, velocity, size, energy, color, 0f, 0f);
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
		{
			Particle p = new Particle();
			p.position = pos;
			p.velocity = velocity;
			p.size = size;
			p.energy = energy;
			p.startEnergy = energy;
			p.color = color;
			p.rotation = rotation;
			p.angularVelocity = angularVelocity;
			m_Particles.Add(p);
		}

		/// <summary>Ages the particles by t seconds, moving them and removing the spent ones.</summary>
		public void Simulate(float t)
		{
			for (int i = m_Particles.Count - 1; i >= 0; i--)
			{
				Particle p = m_Particles[i];
				p.energy -= t;
				if (p.energy <= 0f)
				{
					m_Particles.RemoveAt(i);
					continue;
				}
				p.position += p.velocity * t;
				p.rotation += p.angularVelocity * t;
				m_Particles[i] = p;
			}
		}
	}

	/// <summary>
	/// This stub only stores the settings: nothing reads them, so unlike Unity, no force, damping,
	/// size growth, colour animation or autodestruct is ever applied to a ParticleEmitter's
	/// particles.
	/// </summary>
	public sealed class ParticleAnimator : Component
	{
		bool m_DoesAnimateColor = true;
		Vector3 m_WorldRotationAxis;
		Vector3 m_LocalRotationAxis;
		float m_SizeGrow;
		Vector3 m_RndForce;
		Vector3 m_Force;
		float m_Damping = 1f;
		bool m_Autodestruct;
		Color[] m_ColorAnimation = { Color.white, Color.white, Color.white, Color.white, Color.white };

		public ParticleAnimator()
		{
		}

		public bool doesAnimateColor { get { return m_DoesAnimateColor; } set { m_DoesAnimateColor = value; } }
		public Vector3 worldRotationAxis { get { return m_WorldRotationAxis; } set { m_WorldRotationAxis = value; } }
		public Vector3 localRotationAxis { get { return m_LocalRotationAxis; } set { m_LocalRotationAxis = value; } }
		public float sizeGrow { get { return m_SizeGrow; } set { m_SizeGrow = value; } }
		public Vector3 rndForce { get { return m_RndForce; } set { m_RndForce = value; } }
		public Vector3 force { get { return m_Force; } set { m_Force = value; } }
		public float damping { get { return m_Damping; } set { m_Damping = value; } }
		public bool autodestruct { get { return m_Autodestruct; } set { m_Autodestruct = value; } }

		public Color[] colorAnimation
		{
			get { return (Color[])m_ColorAnimation.Clone(); }
			set { m_ColorAnimation = value != null ? (Color[])value.Clone() : new Color[0]; }
		}
	}
}
