// Stand-in for Unity's UnityEngine.Renderer, MeshRenderer, SkinnedMeshRenderer, MeshFilter,
// ParticleRenderer and ParticleSystemRenderer (engine not available here): renderer state kept as
// data, with Unity's material instancing (`material`/`materials` clone the shared material the
// first time they are read on a renderer, `sharedMaterial(s)` never do). Nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_Materials = new Material[0];
		bool m_Enabled = true;
		int m_SortingOrder;

		public Renderer()
		{
		}

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public int sortingOrder
		{
			get { return m_SortingOrder; }
			set { m_SortingOrder = value; }
		}

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { SetSlot0(value); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])m_Materials.Clone(); }
			set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
		}

		/// <summary>The first material, made this renderer's own copy on first read (Unity's instancing).</summary>
		public Material material
		{
			get
			{
				if (m_Materials.Length == 0)
					return null;
				Material m = m_Materials[0];
				if (m == null)
					return null;
				if (m.m_InstanceOwner != this)
				{
					m = MakeInstance(m);
					SetSlot0(m);
				}
				return m;
			}
			set { SetSlot0(value); }
		}

		/// <summary>All materials, each made this renderer's own copy on first read.</summary>
		public Material[] materials
		{
			get
			{
				Material[] a = (Material[])m_Materials.Clone();
				bool changed = false;
				for (int i = 0; i < a.Length; i++)
				{
					if (a[i] != null && a[i].m_InstanceOwner != this)
					{
						a[i] = MakeInstance(a[i]);
						changed = true;
					}
				}
				if (changed)
					m_Materials = (Material[])a.Clone();
				return a;
			}
			set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; }
		}

		Material MakeInstance(Material source)
		{
			Material m = new Material(source);
			m.name = source.name + " (Instance)";
			m.m_InstanceOwner = this;
			return m;
		}

		void SetSlot0(Material value)
		{
			Material[] a = m_Materials.Length > 0 ? (Material[])m_Materials.Clone() : new Material[1];
			a[0] = value;
			m_Materials = a;
		}
	}

	public class MeshRenderer : Renderer
	{
		public MeshRenderer()
		{
		}
	}

	public class ParticleRenderer : Renderer
	{
		public ParticleRenderer()
		{
		}
	}

	public class ParticleSystemRenderer : Renderer
	{
		public ParticleSystemRenderer()
		{
		}
	}

	public class SkinnedMeshRenderer : Renderer
	{
		Transform[] m_Bones = new Transform[0];
		Transform m_RootBone;
		Mesh m_SharedMesh;
		SkinQuality m_Quality;
		bool m_UpdateWhenOffscreen;
		Bounds m_LocalBounds;
		float[] m_BlendShapeWeights = new float[0];

		public SkinnedMeshRenderer()
		{
		}

		public Transform[] bones
		{
			get { return (Transform[])m_Bones.Clone(); }
			set { m_Bones = value != null ? (Transform[])value.Clone() : new Transform[0]; }
		}

		public Transform rootBone
		{
			get { return m_RootBone; }
			set { m_RootBone = value; }
		}

		public Mesh sharedMesh
		{
			get { return m_SharedMesh; }
			set
			{
				m_SharedMesh = value;
				if (value != null)
					m_LocalBounds = value.bounds;
			}
		}

		public SkinQuality quality
		{
			get { return m_Quality; }
			set { m_Quality = value; }
		}

		public bool updateWhenOffscreen
		{
			get { return m_UpdateWhenOffscreen; }
			set { m_UpdateWhenOffscreen = value; }
		}

		public Bounds localBounds
		{
			get { return m_LocalBounds; }
			set { m_LocalBounds = value; }
		}

		public float GetBlendShapeWeight(int index)
		{
			return index >= 0 && index < m_BlendShapeWeights.Length ? m_BlendShapeWeights[index] : 0f;
		}

		public void SetBlendShapeWeight(int index, float value)
		{
			if (index < 0)
				return;
			if (index >= m_BlendShapeWeights.Length)
			{
				float[] a = new float[index + 1];
				m_BlendShapeWeights.CopyTo(a, 0);
				m_BlendShapeWeights = a;
			}
			m_BlendShapeWeights[index] = value;
		}

		/// <summary>Copies the shared mesh into mesh (no skinning is computed here: the bind pose is the snapshot).</summary>
		public void BakeMesh(Mesh mesh)
		{
			if (mesh == null)
				return;
			mesh.Clear();
			if (m_SharedMesh != null)
				mesh.CopyFrom(m_SharedMesh);
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;

		public MeshFilter()
		{
		}

		public Mesh sharedMesh
		{
			get { return m_Mesh; }
			set { m_Mesh = value; }
		}
	}
}
