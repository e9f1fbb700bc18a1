// Stand-in for Unity's UnityEngine.UI.VertexHelper (engine not available here): the vertex and index
// lists a Graphic builds its mesh in.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class VertexHelper : IDisposable
	{
		private readonly List<Vector3> m_Positions = new List<Vector3>();
		private readonly List<Color32> m_Colors = new List<Color32>();
		private readonly List<Vector2> m_Uv0S = new List<Vector2>();
		private readonly List<Vector2> m_Uv1S = new List<Vector2>();
		private readonly List<Vector3> m_Normals = new List<Vector3>();
		private readonly List<Vector4> m_Tangents = new List<Vector4>();
		private readonly List<int> m_Indices = new List<int>();

		private static readonly Vector4 s_DefaultTangent = new Vector4(1.0f, 0.0f, 0.0f, -1.0f);
		private static readonly Vector3 s_DefaultNormal = Vector3.back;

		public VertexHelper() { }

		public VertexHelper(Mesh m)
		{
			// Unity copies each channel of the mesh as it stands, so channels shorter than the
			// vertex list stay short there; the padding below, which fills each channel up to the
			// vertex count with default values, happens only in this stub.
			m_Positions.AddRange(m.vertices);
			m_Colors.AddRange(m.colors32);
			m_Uv0S.AddRange(m.uv);
			m_Uv1S.AddRange(m.uv2);
			m_Normals.AddRange(m.normals);
			m_Tangents.AddRange(m.tangents);
			m_Indices.AddRange(m.triangles);
			// pad missing channels so every vertex has all of them
			while (m_Colors.Count < m_Positions.Count) m_Colors.Add(new Color32(255, 255, 255, 255));
			while (m_Uv0S.Count < m_Positions.Count) m_Uv0S.Add(Vector2.zero);
			while (m_Uv1S.Count < m_Positions.Count) m_Uv1S.Add(Vector2.zero);
			while (m_Normals.Count < m_Positions.Count) m_Normals.Add(s_DefaultNormal);
			while (m_Tangents.Count < m_Positions.Count) m_Tangents.Add(s_DefaultTangent);
		}

		public void Clear()
		{
			m_Positions.Clear();
			m_Colors.Clear();
			m_Uv0S.Clear();
			m_Uv1S.Clear();
			m_Normals.Clear();
			m_Tangents.Clear();
			m_Indices.Clear();
		}

		public int currentVertCount { get { return m_Positions.Count; } }

		public void PopulateUIVertex(ref UIVertex vertex, int i)
		{
			vertex.position = m_Positions[i];
			vertex.color = m_Colors[i];
			vertex.uv0 = m_Uv0S[i];
			vertex.uv1 = m_Uv1S[i];
			vertex.normal = m_Normals[i];
			vertex.tangent = m_Tangents[i];
		}

		public void FillMesh(Mesh mesh)
		{
			// Unity's FillMesh also calls mesh.RecalculateBounds() after setting the triangles;
			// this stub only assigns the arrays and never recalculates the bounds itself.
			mesh.Clear();
			if (m_Positions.Count >= 65000)
				throw new ArgumentException("Mesh can not have more than 65000 vertices");
			mesh.vertices = m_Positions.ToArray();
			mesh.colors32 = m_Colors.ToArray();
			mesh.uv = m_Uv0S.ToArray();
			mesh.uv2 = m_Uv1S.ToArray();
			mesh.normals = m_Normals.ToArray();
			mesh.tangents = m_Tangents.ToArray();
			mesh.triangles = m_Indices.ToArray();
		}

		// Stand-in: hands the built mesh to the CanvasRenderer as a vertex list plus indices.
		internal void FillCanvasRenderer(CanvasRenderer renderer)
		{
			List<UIVertex> verts = new List<UIVertex>(m_Positions.Count);
			for (int i = 0; i < m_Positions.Count; i++)
			{
				UIVertex v = new UIVertex();
				PopulateUIVertex(ref v, i);
				verts.Add(v);
			}
			renderer.SetMesh(verts, m_Indices);
		}

		public void Dispose()
		{
			Clear();
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
		{
			m_Positions.Add(position);
			m_Colors.Add(color);
			m_Uv0S.Add(uv0);
			m_Uv1S.Add(uv1);
			m_Normals.Add(normal);
			m_Tangents.Add(tangent);
		}

		public void AddVert(UIVertex v)
		{
			AddVert(v.position, v.color, v.uv0, v.uv1, v.normal, v.tangent);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		public void AddUIVertexQuad(UIVertex[] verts)
		{
			int startIndex = currentVertCount;
			for (int i = 0; i < 4; i++)
				AddVert(verts[i].position, verts[i].color, verts[i].uv0, verts[i].uv1, verts[i].normal, verts[i].tangent);
			AddTriangle(startIndex, startIndex + 1, startIndex + 2);
			AddTriangle(startIndex + 2, startIndex + 3, startIndex);
		}

		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			if (verts == null) return;
			int start = currentVertCount;
			for (int i = 0; i < verts.Count; i++)
			{
				AddVert(verts[i]);
				m_Indices.Add(start + i);
			}
		}

		/// <summary>The mesh as a triangle list (3 vertices per triangle), as Unity returns it.</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			if (stream == null) return;
			stream.Clear();
			for (int i = 0; i < m_Indices.Count; i++)
			{
				UIVertex v = new UIVertex();
				PopulateUIVertex(ref v, m_Indices[i]);
				stream.Add(v);
			}
		}
	}
}
