// Stand-in for Unity's UnityEngine.Material (engine not available here): a material's state kept
// as data (shader, named float/int/colour/vector/matrix/texture properties with texture offset and
// scale, render queue, keywords, override tags), so results can be read back. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		enum Kind { Float, Color, Vector, Matrix, Texture, TextureST, Buffer }

		// Entries are structs in lists, so Object.Instantiate's field copy gives the clone its own.
		struct Prop
		{
			public int id;
			public Kind kind;
			public float f;
			public Vector4 v;
			public Matrix4x4 m;
			public object obj;
		}

		Shader m_Shader;
		int m_RenderQueue = -1;
		List<Prop> m_Props = new List<Prop>();
		List<string> m_Keywords = new List<string>();
		List<string> m_TagKeys = new List<string>();
		List<string> m_TagValues = new List<string>();
		MaterialGlobalIlluminationFlags m_GIFlags = MaterialGlobalIlluminationFlags.EmissiveIsBlack;

		// The renderer whose `material`/`materials` getter made this instance (Unity's material instancing).
		internal Renderer m_InstanceOwner;

		internal Material()
		{
		}

		public Material(Shader shader)
		{
			m_Shader = shader;
			name = shader != null ? shader.name : "";
		}

		public Material(Material source)
		{
			if ((object)source == null)
				throw new ArgumentNullException("source");
			name = source.name;
			m_Shader = source.m_Shader;
			CopyPropertiesFromMaterial(source);
			m_RenderQueue = source.m_RenderQueue;
			m_TagKeys = new List<string>(source.m_TagKeys);
			m_TagValues = new List<string>(source.m_TagValues);
			m_GIFlags = source.m_GIFlags;
		}

		public Shader shader
		{
			get { return m_Shader; }
			set { m_Shader = value; }
		}

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Vector2 mainTextureOffset
		{
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public Vector2 mainTextureScale
		{
			get { return GetTextureScale("_MainTex"); }
			set { SetTextureScale("_MainTex", value); }
		}

		/// <summary>The material's own queue, or the shader's when never set (-1), as Unity reports it.</summary>
		public int renderQueue
		{
			get
			{
				if (m_RenderQueue >= 0) return m_RenderQueue;
				return m_Shader != null ? m_Shader.renderQueue : 2000;
			}
			set { m_RenderQueue = value; }
		}

		/// <summary>
		/// Unity reports the number of passes in the shader's active sub-shader. This stub gives 1
		/// for any shader and 0 without one, so SetPass below accepts only pass 0.
		/// </summary>
		public int passCount { get { return m_Shader != null ? 1 : 0; } }

		public MaterialGlobalIlluminationFlags globalIlluminationFlags
		{
			get { return m_GIFlags; }
			set { m_GIFlags = value; }
		}

		public string[] shaderKeywords
		{
			get { return m_Keywords.ToArray(); }
			set { m_Keywords = value != null ? new List<string>(value) : new List<string>(); }
		}

		public void EnableKeyword(string keyword)
		{
			if (!m_Keywords.Contains(keyword))
				m_Keywords.Add(keyword);
		}

		public void DisableKeyword(string keyword)
		{
			m_Keywords.Remove(keyword);
		}

		public bool IsKeywordEnabled(string keyword)
		{
			return m_Keywords.Contains(keyword);
		}

		// ---- property store ----

		int Find(int id, Kind kind)
		{
			for (int i = 0; i < m_Props.Count; i++)
				if (m_Props[i].id == id && m_Props[i].kind == kind)
					return i;
			return -1;
		}

		void Store(Prop p)
		{
			int i = Find(p.id, p.kind);
			if (i >= 0) m_Props[i] = p;
			else m_Props.Add(p);
		}

		bool TryGet(int id, Kind kind, out Prop p)
		{
			int i = Find(id, kind);
			if (i >= 0)
			{
				p = m_Props[i];
				return true;
			}
			p = default(Prop);
			return false;
		}

		public bool HasProperty(string propertyName)
		{
			return HasProperty(Shader.PropertyToID(propertyName));
		}

		/// <summary>True when the material holds a value for the property (shaders are not parsed here).</summary>
		public bool HasProperty(int nameID)
		{
			for (int i = 0; i < m_Props.Count; i++)
				if (m_Props[i].id == nameID)
					return true;
			return false;
		}

		public void SetFloat(string propertyName, float value) { SetFloat(Shader.PropertyToID(propertyName), value); }
		public void SetFloat(int nameID, float value) { Store(new Prop { id = nameID, kind = Kind.Float, f = value }); }
		public float GetFloat(string propertyName) { return GetFloat(Shader.PropertyToID(propertyName)); }

		public float GetFloat(int nameID)
		{
			Prop p;
			return TryGet(nameID, Kind.Float, out p) ? p.f : 0f;
		}

		public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }
		public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
		public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }
		public int GetInt(int nameID) { return (int)GetFloat(nameID); }

		public void SetColor(string propertyName, Color color) { SetColor(Shader.PropertyToID(propertyName), color); }
		public void SetColor(int nameID, Color color) { Store(new Prop { id = nameID, kind = Kind.Color, v = color }); }
		public Color GetColor(string propertyName) { return GetColor(Shader.PropertyToID(propertyName)); }

		public Color GetColor(int nameID)
		{
			Prop p;
			// Colours and vectors are kept as separate entries under one id. After SetColor and
			// then SetVector on the same name, each getter still returns its own value; in Unity
			// both write one vector slot and the last write wins.
			if (TryGet(nameID, Kind.Color, out p)) return p.v;
			if (TryGet(nameID, Kind.Vector, out p)) return p.v;
			return new Color(0f, 0f, 0f, 0f);
		}

		public void SetVector(string propertyName, Vector4 vector) { SetVector(Shader.PropertyToID(propertyName), vector); }
		public void SetVector(int nameID, Vector4 vector) { Store(new Prop { id = nameID, kind = Kind.Vector, v = vector }); }
		public Vector4 GetVector(string propertyName) { return GetVector(Shader.PropertyToID(propertyName)); }

		public Vector4 GetVector(int nameID)
		{
			Prop p;
			if (TryGet(nameID, Kind.Vector, out p)) return p.v;
			if (TryGet(nameID, Kind.Color, out p)) return p.v;
			return Vector4.zero;
		}

		public void SetMatrix(string propertyName, Matrix4x4 matrix) { SetMatrix(Shader.PropertyToID(propertyName), matrix); }
		public void SetMatrix(int nameID, Matrix4x4 matrix) { Store(new Prop { id = nameID, kind = Kind.Matrix, m = matrix }); }
		public Matrix4x4 GetMatrix(string propertyName) { return GetMatrix(Shader.PropertyToID(propertyName)); }

		public Matrix4x4 GetMatrix(int nameID)
		{
			Prop p;
			return TryGet(nameID, Kind.Matrix, out p) ? p.m : Matrix4x4.identity;
		}

		public void SetTexture(string propertyName, Texture texture) { SetTexture(Shader.PropertyToID(propertyName), texture); }
		public void SetTexture(int nameID, Texture texture) { Store(new Prop { id = nameID, kind = Kind.Texture, obj = texture }); }
		public Texture GetTexture(string propertyName) { return GetTexture(Shader.PropertyToID(propertyName)); }

		public Texture GetTexture(int nameID)
		{
			Prop p;
			return TryGet(nameID, Kind.Texture, out p) ? p.obj as Texture : null;
		}

		Vector4 GetST(string propertyName)
		{
			Prop p;
			return TryGet(Shader.PropertyToID(propertyName), Kind.TextureST, out p) ? p.v : new Vector4(1f, 1f, 0f, 0f);
		}

		void SetST(string propertyName, Vector4 st)
		{
			Store(new Prop { id = Shader.PropertyToID(propertyName), kind = Kind.TextureST, v = st });
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			Vector4 st = GetST(propertyName);
			SetST(propertyName, new Vector4(st.x, st.y, offset.x, offset.y));
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector4 st = GetST(propertyName);
			return new Vector2(st.z, st.w);
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			Vector4 st = GetST(propertyName);
			SetST(propertyName, new Vector4(scale.x, scale.y, st.z, st.w));
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector4 st = GetST(propertyName);
			return new Vector2(st.x, st.y);
		}

		public void SetBuffer(string propertyName, ComputeBuffer buffer)
		{
			Store(new Prop { id = Shader.PropertyToID(propertyName), kind = Kind.Buffer, obj = buffer });
		}

		// ---- tags ----

		public void SetOverrideTag(string tag, string val)
		{
			int i = m_TagKeys.IndexOf(tag);
			if (string.IsNullOrEmpty(val))
			{
				if (i >= 0)
				{
					m_TagKeys.RemoveAt(i);
					m_TagValues.RemoveAt(i);
				}
				return;
			}
			if (i >= 0) m_TagValues[i] = val;
			else
			{
				m_TagKeys.Add(tag);
				m_TagValues.Add(val);
			}
		}

		public string GetTag(string tag, bool searchFallbacks)
		{
			return GetTag(tag, searchFallbacks, "");
		}

		public string GetTag(string tag, bool searchFallbacks, string defaultValue)
		{
			// Only override tags set on this material are searched, and searchFallbacks is
			// ignored; Unity also reads the tag from the shader's sub-shader before falling back
			// to the default.
			int i = m_TagKeys.IndexOf(tag);
			return i >= 0 ? m_TagValues[i] : defaultValue;
		}

		// ---- whole-material operations ----

		public void CopyPropertiesFromMaterial(Material mat)
		{
			if ((object)mat == null)
				throw new ArgumentNullException("mat");
			m_Props = new List<Prop>(mat.m_Props);
			m_Keywords = new List<string>(mat.m_Keywords);
		}

		/// <summary>Interpolates the float, colour and vector properties both materials hold.</summary>
		public void Lerp(Material start, Material end, float t)
		{
			t = Mathf.Clamp01(t);
			foreach (Prop a in start.m_Props)
			{
				Prop b;
				if (!end.TryGet(a.id, a.kind, out b))
					continue;
				Prop r = a;
				switch (a.kind)
				{
					case Kind.Float: r.f = Mathf.Lerp(a.f, b.f, t); break;
					case Kind.Color:
					case Kind.Vector:
					case Kind.TextureST: r.v = Vector4.Lerp(a.v, b.v, t); break;
					default: continue;
				}
				Store(r);
			}
		}

		/// <summary>Nothing is drawn here; reports whether the pass exists.</summary>
		public bool SetPass(int pass)
		{
			return pass >= 0 && pass < passCount;
		}
	}
}
