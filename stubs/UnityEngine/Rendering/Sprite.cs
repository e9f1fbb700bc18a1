// Stand-in for Unity's UnityEngine.Sprite (engine not available here): a sprite's rectangle,
// pivot, border and geometry kept as data, computed as Unity does for a full-rect sprite.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		Texture2D m_Texture;
		Rect m_Rect;
		Vector2 m_Pivot;
		float m_PixelsPerUnit = 100f;
		Vector4 m_Border;
		Vector2[] m_Vertices;
		ushort[] m_Triangles;
		Vector2[] m_UV;

		public Sprite()
		{
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return Create(texture, rect, pivot, 100f, 0u, SpriteMeshType.Tight, Vector4.zero);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return Create(texture, rect, pivot, pixelsPerUnit, 0u, SpriteMeshType.Tight, Vector4.zero);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude)
		{
			return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero);
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType)
		{
			return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero);
		}

		/// <summary>pivot is normalised within rect, as in Unity; the sprite keeps it in pixels.</summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
		{
			if (texture == null)
				return null;
			// extrude and meshType are not used: this stub holds no pixels, so it never builds the
			// outline Unity fits to the texture's alpha for SpriteMeshType.Tight, and every sprite
			// keeps the four-vertex quad below until OverrideGeometry replaces it.
			Sprite s = new Sprite();
			s.m_Texture = texture;
			s.m_Rect = rect;
			s.m_Pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
			s.m_PixelsPerUnit = pixelsPerUnit;
			s.m_Border = border;
			return s;
		}

		public Texture2D texture { get { return m_Texture; } }
		public Texture2D associatedAlphaSplitTexture { get { return null; } }
		public Rect rect { get { return m_Rect; } }
		/// <summary>
		/// textureRect is always rect and textureRectOffset always zero because packed is always
		/// false here, where Unity throws from textureRect for a sprite tightly packed in an atlas.
		/// </summary>
		public Rect textureRect { get { return m_Rect; } }
		public Vector2 textureRectOffset { get { return Vector2.zero; } }
		public Vector2 pivot { get { return m_Pivot; } }
		public float pixelsPerUnit { get { return m_PixelsPerUnit; } }
		public Vector4 border { get { return m_Border; } }
		public bool packed { get { return false; } }
		public SpritePackingMode packingMode { get { return SpritePackingMode.Rectangle; } }
		public SpritePackingRotation packingRotation { get { return SpritePackingRotation.None; } }

		/// <summary>Local-space bounds in world units: the rect moved by the pivot, divided by pixelsPerUnit.</summary>
		public Bounds bounds
		{
			get
			{
				float ppu = m_PixelsPerUnit != 0f ? m_PixelsPerUnit : 1f;
				Vector3 size = new Vector3(m_Rect.width / ppu, m_Rect.height / ppu, 0f);
				Vector3 center = new Vector3((m_Rect.width * 0.5f - m_Pivot.x) / ppu, (m_Rect.height * 0.5f - m_Pivot.y) / ppu, 0f);
				return new Bounds(center, size);
			}
		}

		/// <summary>The sprite's quad (or the geometry set by OverrideGeometry) in local units.</summary>
		public Vector2[] vertices
		{
			get
			{
				if (m_Vertices != null)
					return (Vector2[])m_Vertices.Clone();
				Bounds b = bounds;
				Vector3 min = b.min, max = b.max;
				return new Vector2[] { new Vector2(min.x, max.y), new Vector2(max.x, max.y), new Vector2(min.x, min.y), new Vector2(max.x, min.y) };
			}
		}

		public ushort[] triangles
		{
			get { return m_Triangles != null ? (ushort[])m_Triangles.Clone() : new ushort[] { 0, 1, 3, 3, 2, 0 }; }
		}

		public Vector2[] uv
		{
			get
			{
				if (m_UV != null)
					return (Vector2[])m_UV.Clone();
				float w = m_Texture != null && m_Texture.width > 0 ? m_Texture.width : 1f;
				float h = m_Texture != null && m_Texture.height > 0 ? m_Texture.height : 1f;
				float u0 = m_Rect.xMin / w, u1 = m_Rect.xMax / w, v0 = m_Rect.yMin / h, v1 = m_Rect.yMax / h;
				return new Vector2[] { new Vector2(u0, v1), new Vector2(u1, v1), new Vector2(u0, v0), new Vector2(u1, v0) };
			}
		}

		/// <summary>vertices are in rect pixels (origin at the rect's bottom-left), as Unity takes them.</summary>
		public void OverrideGeometry(Vector2[] vertices, ushort[] triangles)
		{
			if (vertices == null || triangles == null)
				return;
			float ppu = m_PixelsPerUnit != 0f ? m_PixelsPerUnit : 1f;
			float w = m_Texture != null && m_Texture.width > 0 ? m_Texture.width : 1f;
			float h = m_Texture != null && m_Texture.height > 0 ? m_Texture.height : 1f;
			m_Vertices = new Vector2[vertices.Length];
			m_UV = new Vector2[vertices.Length];
			for (int i = 0; i < vertices.Length; i++)
			{
				m_Vertices[i] = new Vector2((vertices[i].x - m_Pivot.x) / ppu, (vertices[i].y - m_Pivot.y) / ppu);
				m_UV[i] = new Vector2((m_Rect.x + vertices[i].x) / w, (m_Rect.y + vertices[i].y) / h);
			}
			m_Triangles = (ushort[])triangles.Clone();
		}
	}
}
