// Stand-in for Unity's UnityEngine.Light, LightmapData, LightmapSettings, QualitySettings,
// RenderSettings, BlendWeights, NavMeshAgent (UnityEngine namespace in Unity 5.x), NavMeshPath,
// Gizmos, ComputeBuffer, Gradient and AnimationCurve (engine not available here): the types the
// project and its Lua wraps name; no lighting, navigation or drawing happens.
namespace UnityEngine
{
	public sealed class Light : Behaviour
	{
		public Light()
		{
		}
	}

	public sealed class LightmapData
	{
		public LightmapData()
		{
		}
	}

	public sealed class LightmapSettings : Object
	{
		LightmapSettings()
		{
		}
	}

	public sealed class QualitySettings : Object
	{
		QualitySettings()
		{
		}
	}

	public sealed class RenderSettings : Object
	{
		RenderSettings()
		{
		}
	}

	public enum BlendWeights
	{
		OneBone = 1,
		TwoBones = 2,
		FourBones = 4,
	}

	public sealed class NavMeshAgent : Behaviour
	{
		public NavMeshAgent()
		{
		}
	}

	public sealed class NavMeshPath
	{
		public NavMeshPath()
		{
		}
	}

	public sealed class Gizmos
	{
		static Color s_Color = Color.white;

		public static Color color { get { return s_Color; } set { s_Color = value; } }

		/// <summary>Gizmos are editor-only drawing; nothing is drawn here.</summary>
		public static void DrawSphere(Vector3 center, float radius)
		{
		}
	}

	public sealed class ComputeBuffer : System.IDisposable
	{
		public ComputeBuffer(int count, int stride)
		{
		}

		public void Release()
		{
		}

		public void Dispose()
		{
			Release();
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color col, float time)
		{
			color = col;
			this.time = time;
		}
	}

	public struct GradientAlphaKey
	{
		public float alpha;
		public float time;

		public GradientAlphaKey(float alpha, float time)
		{
			this.alpha = alpha;
			this.time = time;
		}
	}

	/// <summary>Colour and alpha keys, linearly blended by Evaluate (Unity's default: opaque white).</summary>
	public class Gradient
	{
		GradientColorKey[] m_ColorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
		GradientAlphaKey[] m_AlphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

		public Gradient()
		{
		}

		public GradientColorKey[] colorKeys
		{
			get { return (GradientColorKey[])m_ColorKeys.Clone(); }
			set { SetKeys(value, m_AlphaKeys); }
		}

		public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
		{
			if (colorKeys != null && colorKeys.Length > 0)
			{
				m_ColorKeys = (GradientColorKey[])colorKeys.Clone();
				System.Array.Sort(m_ColorKeys, (a, b) => a.time.CompareTo(b.time));
			}
			if (alphaKeys != null && alphaKeys.Length > 0)
			{
				m_AlphaKeys = (GradientAlphaKey[])alphaKeys.Clone();
				System.Array.Sort(m_AlphaKeys, (a, b) => a.time.CompareTo(b.time));
			}
		}
	}

	public class AnimationCurve
	{
		public AnimationCurve()
		{
		}
	}
}
