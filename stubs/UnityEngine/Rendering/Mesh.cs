// Stand-in for Unity's UnityEngine.Mesh, CombineInstance and StaticBatchingUtility (engine not
// available here): meshes keep their vertex arrays and sub-mesh triangle lists as data; bounds and
// normals are really computed; CombineMeshes and static batching really concatenate. Nothing is uploaded
// or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct CombineInstance
	{
		Mesh m_Mesh;
		int m_SubMeshIndex;
		Matrix4x4 m_Transform;
		bool m_HasTransform;

		public Mesh mesh { get { return m_Mesh; } set { m_Mesh = value; } }
		public int subMeshIndex { get { return m_SubMeshIndex; } set { m_SubMeshIndex = value; } }

		/// <summary>The matrix applied when combining with useMatrices (identity until set).</summary>
		public Matrix4x4 transform
		{
			// An instance whose transform was never set combines with identity here. In Unity the
			// unset field is an all-zero matrix, so with useMatrices every vertex collapses to the
			// origin.
			get { return m_HasTransform ? m_Transform : Matrix4x4.identity; }
			set { m_Transform = value; m_HasTransform = true; }
		}
	}

	public sealed class Mesh : Object
	{
		Vector3[] m_Vertices = new Vector3[0];
		Vector3[] m_Normals = new Vector3[0];
		Vector4[] m_Tangents = new Vector4[0];
		Vector2[] m_UV = new Vector2[0];
		Vector2[] m_UV2 = new Vector2[0];
		Color[] m_Colors = new Color[0];
		List<int[]> m_SubMeshes = new List<int[]> { new int[0] };
		Bounds m_Bounds;

		public Mesh()
		{
		}

		public int vertexCount { get { return m_Vertices.Length; } }

		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set
			{
				m_Vertices = value != null ? (Vector3[])value.Clone() : new Vector3[0];
				RecalculateBounds();
			}
		}

		public Vector3[] normals
		{
			get { return (Vector3[])m_Normals.Clone(); }
			// Any length is kept here, for this array and for the tangent, uv, uv2 and colour
			// arrays; Unity rejects an array whose length differs from vertexCount and logs an
			// error.
			set { m_Normals = value != null ? (Vector3[])value.Clone() : new Vector3[0]; }
		}

		public Vector4[] tangents
		{
			get { return (Vector4[])m_Tangents.Clone(); }
			set { m_Tangents = value != null ? (Vector4[])value.Clone() : new Vector4[0]; }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])m_UV.Clone(); }
			set { m_UV = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Vector2[] uv2
		{
			get { return (Vector2[])m_UV2.Clone(); }
			set { m_UV2 = value != null ? (Vector2[])value.Clone() : new Vector2[0]; }
		}

		public Color32[] colors32
		{
			get
			{
				Color32[] a = new Color32[m_Colors.Length];
				for (int i = 0; i < a.Length; i++) a[i] = m_Colors[i];
				return a;
			}
			set
			{
				if (value == null) { m_Colors = new Color[0]; return; }
				m_Colors = new Color[value.Length];
				for (int i = 0; i < value.Length; i++) m_Colors[i] = value[i];
			}
		}

		/// <summary>All sub-meshes' triangles, in sub-mesh order; setting it makes one sub-mesh.</summary>
		public int[] triangles
		{
			get
			{
				List<int> all = new List<int>();
				foreach (int[] s in m_SubMeshes) all.AddRange(s);
				return all.ToArray();
			}
			set
			{
				// Indices are not checked against vertexCount here, whereas Unity refuses a
				// triangle list that refers to a vertex past the end.
				m_SubMeshes = new List<int[]> { value != null ? (int[])value.Clone() : new int[0] };
				RecalculateBounds();
			}
		}

		public int subMeshCount
		{
			get { return m_SubMeshes.Count; }
			set
			{
				if (value < 0) value = 0;
				while (m_SubMeshes.Count > value) m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
				while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]);
			}
		}

		public Bounds bounds
		{
			get { return m_Bounds; }
			set { m_Bounds = value; }
		}

		public void Clear()
		{
			m_Vertices = new Vector3[0];
			m_Normals = new Vector3[0];
			m_Tangents = new Vector4[0];
			m_UV = new Vector2[0];
			m_UV2 = new Vector2[0];
			m_Colors = new Color[0];
			m_SubMeshes = new List<int[]> { new int[0] };
			m_Bounds = new Bounds();
		}

		public void RecalculateBounds()
		{
			if (m_Vertices.Length == 0)
			{
				m_Bounds = new Bounds();
				return;
			}
			Vector3 min = m_Vertices[0], max = m_Vertices[0];
			for (int i = 1; i < m_Vertices.Length; i++)
			{
				min = Vector3.Min(min, m_Vertices[i]);
				max = Vector3.Max(max, m_Vertices[i]);
			}
			m_Bounds = new Bounds();
			m_Bounds.SetMinMax(min, max);
		}

		internal void CopyFrom(Mesh src)
		{
			m_Vertices = (Vector3[])src.m_Vertices.Clone();
			m_Normals = (Vector3[])src.m_Normals.Clone();
			m_Tangents = (Vector4[])src.m_Tangents.Clone();
			m_UV = (Vector2[])src.m_UV.Clone();
			m_UV2 = (Vector2[])src.m_UV2.Clone();
			m_Colors = (Color[])src.m_Colors.Clone();
			m_SubMeshes = new List<int[]>();
			foreach (int[] s in src.m_SubMeshes) m_SubMeshes.Add((int[])s.Clone());
			m_Bounds = src.m_Bounds;
		}

		/// <summary>
		/// Replaces this mesh with the given meshes' vertices (each instance brings its whole vertex
		/// list, moved by its transform when useMatrices) and the chosen sub-mesh's triangles, either
		/// merged into one sub-mesh or kept one sub-mesh per instance. An attribute missing from some
		/// source gets default values so the arrays stay parallel.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
		{
			if (combine == null)
				throw new ArgumentNullException("combine");
			bool anyNormals = false, anyTangents = false, anyUV = false, anyUV2 = false, anyColors = false;
			foreach (CombineInstance ci in combine)
			{
				Mesh m = ci.mesh;
				if (m == null) continue;
				anyNormals |= m.m_Normals.Length > 0;
				anyTangents |= m.m_Tangents.Length > 0;
				anyUV |= m.m_UV.Length > 0;
				anyUV2 |= m.m_UV2.Length > 0;
				anyColors |= m.m_Colors.Length > 0;
			}

			List<Vector3> verts = new List<Vector3>();
			List<Vector3> norms = new List<Vector3>();
			List<Vector4> tans = new List<Vector4>();
			List<Vector2> uvs = new List<Vector2>();
			List<Vector2> uvs2 = new List<Vector2>();
			List<Color> cols = new List<Color>();
			List<int[]> subs = new List<int[]>();
			List<int> merged = new List<int>();

			foreach (CombineInstance ci in combine)
			{
				Mesh m = ci.mesh;
				if (m == null) continue;
				int baseIndex = verts.Count;
				Matrix4x4 mat = ci.transform;
				int count = m.m_Vertices.Length;
				for (int i = 0; i < count; i++)
				{
					verts.Add(useMatrices ? mat.MultiplyPoint(m.m_Vertices[i]) : m.m_Vertices[i]);
					if (anyNormals)
					{
						Vector3 nrm = i < m.m_Normals.Length ? m.m_Normals[i] : Vector3.zero;
						norms.Add(useMatrices ? mat.MultiplyVector(nrm).normalized : nrm);
					}
					if (anyTangents)
					{
						Vector4 t = i < m.m_Tangents.Length ? m.m_Tangents[i] : Vector4.zero;
						if (useMatrices)
						{
							Vector3 d = mat.MultiplyVector(new Vector3(t.x, t.y, t.z)).normalized;
							t = new Vector4(d.x, d.y, d.z, t.w);
						}
						tans.Add(t);
					}
					if (anyUV) uvs.Add(i < m.m_UV.Length ? m.m_UV[i] : Vector2.zero);
					if (anyUV2) uvs2.Add(i < m.m_UV2.Length ? m.m_UV2[i] : Vector2.zero);
					if (anyColors) cols.Add(i < m.m_Colors.Length ? m.m_Colors[i] : Color.white);
				}
				int[] src = ci.subMeshIndex >= 0 && ci.subMeshIndex < m.m_SubMeshes.Count ? m.m_SubMeshes[ci.subMeshIndex] : new int[0];
				int[] shifted = new int[src.Length];
				for (int i = 0; i < src.Length; i++) shifted[i] = src[i] + baseIndex;
				if (mergeSubMeshes) merged.AddRange(shifted);
				else subs.Add(shifted);
			}

			Clear();
			m_Vertices = verts.ToArray();
			m_Normals = norms.ToArray();
			m_Tangents = tans.ToArray();
			m_UV = uvs.ToArray();
			m_UV2 = uvs2.ToArray();
			m_Colors = cols.ToArray();
			if (mergeSubMeshes)
				m_SubMeshes = new List<int[]> { merged.ToArray() };
			else
				m_SubMeshes = subs.Count > 0 ? subs : new List<int[]> { new int[0] };
			RecalculateBounds();
		}
	}

	public sealed class StaticBatchingUtility
	{
		/// <summary>
		/// Merges the meshes of the objects (with a MeshFilter, a mesh and a Renderer) into one mesh in
		/// the root's space, one sub-mesh per source sub-mesh; every such MeshFilter then holds that
		/// "Combined Mesh", as in Unity.
		/// </summary>
		public static void Combine(GameObject[] gos, GameObject staticBatchRoot)
		{
			Matrix4x4 toRoot = staticBatchRoot != null ? staticBatchRoot.transform.worldToLocalMatrix : Matrix4x4.identity;
			List<CombineInstance> parts = new List<CombineInstance>();
			List<MeshFilter> filters = new List<MeshFilter>();
			foreach (GameObject go in gos)
			{
				MeshFilter mf = go != null ? go.GetComponent<MeshFilter>() : null;
				if (mf == null || mf.sharedMesh == null || go.GetComponent<Renderer>() == null) continue;
				for (int i = 0; i < mf.sharedMesh.subMeshCount; i++)
					parts.Add(new CombineInstance { mesh = mf.sharedMesh, subMeshIndex = i, transform = toRoot * go.transform.localToWorldMatrix });
				filters.Add(mf);
			}
			if (filters.Count == 0) return;
			Mesh combined = new Mesh();
			combined.name = "Combined Mesh (root: " + (staticBatchRoot != null ? staticBatchRoot.name : "scene") + ")";
			combined.CombineMeshes(parts.ToArray(), false, true);
			foreach (MeshFilter mf in filters) mf.sharedMesh = combined;
		}
	}
}
