// Stand-in for Unity's UnityEngine.UI.Image and RawImage (engine not available here), including the
// members this project's engine build added to Image (alpha, grey, overlayColor, spritePadding, rotation,
// Image.Rotation). Mesh: Simple (sprite padding, preserveAspect), Sliced (9 quads from sprite.border,
// centre per fillCenter), Tiled (drawn as Simple), Filled Horizontal/Vertical (cut by fillAmount from
// fillOrigin); Radial fills draw the whole quad while fillAmount > 0. Rotation turns/flips the UVs.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Image", 11)]
	public class Image : MaskableGraphic, ISerializationCallbackReceiver, ILayoutElement, ICanvasRaycastFilter
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
		public enum OriginHorizontal { Left, Right }
		public enum OriginVertical { Bottom, Top }
		public enum Origin360 { Bottom, Right, Top, Left }
		public enum Rotation { None, Rotation90, Rotation180, Rotation270, FlipHorizontal, FlipVertical }

		[SerializeField] private Sprite m_Sprite;
		[NonSerialized] private Sprite m_OverrideSprite;
		[SerializeField] private Type m_Type = Type.Simple;
		[SerializeField] private bool m_PreserveAspect = false;
		[SerializeField] private bool m_FillCenter = true;
		[SerializeField] private FillMethod m_FillMethod = FillMethod.Radial360;
		[Range(0, 1)] [SerializeField] private float m_FillAmount = 1.0f;
		[SerializeField] private bool m_FillClockwise = true;
		[SerializeField] private int m_FillOrigin;
		private float m_EventAlphaThreshold = 0;
		[SerializeField] private Rotation m_Rotation = Rotation.None;
		[SerializeField] private bool m_Grey;
		[SerializeField] private Color m_OverlayColor = new Color(0f, 0f, 0f, 0f);
		[SerializeField] private Vector4 m_SpritePadding = Vector4.zero;

		protected Image() { }

		public Sprite sprite
		{
			get { return m_Sprite; }
			set
			{
				if (m_Sprite == value) return;
				m_Sprite = value;
				SetAllDirty();
			}
		}

		public Sprite overrideSprite
		{
			get { return m_OverrideSprite == null ? sprite : m_OverrideSprite; }
			set
			{
				if (m_OverrideSprite == value) return;
				m_OverrideSprite = value;
				SetAllDirty();
			}
		}

		public Type type
		{
			get { return m_Type; }
			set { if (m_Type != value) { m_Type = value; SetVerticesDirty(); } }
		}

		public bool preserveAspect
		{
			get { return m_PreserveAspect; }
			set { if (m_PreserveAspect != value) { m_PreserveAspect = value; SetVerticesDirty(); } }
		}

		public bool fillCenter
		{
			get { return m_FillCenter; }
			set { if (m_FillCenter != value) { m_FillCenter = value; SetVerticesDirty(); } }
		}

		public FillMethod fillMethod
		{
			get { return m_FillMethod; }
			set
			{
				if (m_FillMethod == value) return;
				m_FillMethod = value;
				SetVerticesDirty();
				m_FillOrigin = 0;
			}
		}

		public float fillAmount
		{
			get { return m_FillAmount; }
			set
			{
				value = Mathf.Clamp01(value);
				if (m_FillAmount == value) return;
				m_FillAmount = value;
				SetVerticesDirty();
			}
		}

		public bool fillClockwise
		{
			get { return m_FillClockwise; }
			set { if (m_FillClockwise != value) { m_FillClockwise = value; SetVerticesDirty(); } }
		}

		public int fillOrigin
		{
			get { return m_FillOrigin; }
			set { if (m_FillOrigin != value) { m_FillOrigin = value; SetVerticesDirty(); } }
		}

		public float eventAlphaThreshold
		{
			get { return m_EventAlphaThreshold; }
			set { m_EventAlphaThreshold = value; }
		}

		/// <summary>Project addition: the UVs turned or flipped.</summary>
		public Rotation rotation
		{
			get { return m_Rotation; }
			set { if (m_Rotation != value) { m_Rotation = value; SetVerticesDirty(); } }
		}

		/// <summary>Project addition: drawn in grey (a material switch in the game's shader; kept as a flag here).</summary>
		public bool grey
		{
			get { return m_Grey; }
			set { if (m_Grey != value) { m_Grey = value; SetMaterialDirty(); } }
		}

		/// <summary>Project addition: a colour laid over the image by the game's shader (kept as data).</summary>
		public Color overlayColor
		{
			get { return m_OverlayColor; }
			set { if (m_OverlayColor != value) { m_OverlayColor = value; SetVerticesDirty(); } }
		}

		/// <summary>Project addition: padding (left, bottom, right, top) in local units taken off the drawn rect.</summary>
		public Vector4 spritePadding
		{
			get { return m_SpritePadding; }
			set { if (m_SpritePadding != value) { m_SpritePadding = value; SetVerticesDirty(); } }
		}

		/// <summary>Project addition: the alpha of color.</summary>
		public float alpha
		{
			get { return color.a; }
			set
			{
				Color c = color;
				c.a = value;
				color = c;
			}
		}

		public override Texture mainTexture
		{
			get
			{
				if (overrideSprite == null)
				{
					if (material != null && material.mainTexture != null)
						return material.mainTexture;
					return s_WhiteTexture;
				}
				return overrideSprite.texture;
			}
		}

		public bool hasBorder
		{
			get
			{
				if (overrideSprite != null)
				{
					Vector4 v = overrideSprite.border;
					return v.sqrMagnitude > 0f;
				}
				return false;
			}
		}

		public float pixelsPerUnit
		{
			get
			{
				float spritePixelsPerUnit = 100;
				if (overrideSprite) spritePixelsPerUnit = overrideSprite.pixelsPerUnit;
				float referencePixelsPerUnit = 100;
				if (canvas) referencePixelsPerUnit = canvas.referencePixelsPerUnit;
				return spritePixelsPerUnit / referencePixelsPerUnit;
			}
		}

		public virtual void OnBeforeSerialize() { }

		public virtual void OnAfterDeserialize()
		{
			if (m_FillOrigin < 0) m_FillOrigin = 0;
			else if (m_FillMethod == FillMethod.Horizontal && m_FillOrigin > 1) m_FillOrigin = 0;
			else if (m_FillMethod == FillMethod.Vertical && m_FillOrigin > 1) m_FillOrigin = 0;
			else if (m_FillOrigin > 3) m_FillOrigin = 0;
			m_FillAmount = Mathf.Clamp(m_FillAmount, 0f, 1f);
		}

		public override void SetNativeSize()
		{
			if (overrideSprite != null)
			{
				float w = overrideSprite.rect.width / pixelsPerUnit;
				float h = overrideSprite.rect.height / pixelsPerUnit;
				rectTransform.anchorMax = rectTransform.anchorMin;
				rectTransform.sizeDelta = new Vector2(w, h);
				SetAllDirty();
			}
		}

		// ---- mesh ----

		private Vector4 OuterUV(Sprite s)
		{
			if (s == null || s.texture == null || s.texture.width == 0 || s.texture.height == 0)
				return new Vector4(0, 0, 1, 1);
			Rect r = s.textureRect;
			float w = s.texture.width, h = s.texture.height;
			return new Vector4(r.xMin / w, r.yMin / h, r.xMax / w, r.yMax / h);
		}

		private Rect DrawingRect()
		{
			Rect r = GetPixelAdjustedRect();
			// Unity's Simple and Filled drawing also insets the rect by the sprite's own
			// transparent padding from packing; this stub takes only the spritePadding field off
			// the rect.
			Vector4 pad = m_SpritePadding;
			r = Rect.MinMaxRect(r.xMin + pad.x, r.yMin + pad.y, r.xMax - pad.z, r.yMax - pad.w);
			Sprite s = overrideSprite;
			if (m_PreserveAspect && s != null && s.rect.height > 0 && r.height > 0)
			{
				float spriteRatio = s.rect.width / s.rect.height;
				float rectRatio = r.width / r.height;
				Vector2 pivot = rectTransform.pivot;
				if (spriteRatio > rectRatio)
				{
					float oldHeight = r.height;
					float newHeight = r.width * (1.0f / spriteRatio);
					r = new Rect(r.x, r.y + (oldHeight - newHeight) * pivot.y, r.width, newHeight);
				}
				else
				{
					float oldWidth = r.width;
					float newWidth = r.height * spriteRatio;
					r = new Rect(r.x + (oldWidth - newWidth) * pivot.x, r.y, newWidth, r.height);
				}
			}
			return r;
		}

		// UV corners of a quad in vertex order (bottom-left, top-left, top-right, bottom-right) after rotation.
		private Vector2[] RotatedUVs(float u0, float v0, float u1, float v1)
		{
			Vector2 bl = new Vector2(u0, v0), tl = new Vector2(u0, v1), tr = new Vector2(u1, v1), br = new Vector2(u1, v0);
			switch (m_Rotation)
			{
				case Rotation.Rotation90: return new[] { br, bl, tl, tr };
				case Rotation.Rotation180: return new[] { tr, br, bl, tl };
				case Rotation.Rotation270: return new[] { tl, tr, br, bl };
				case Rotation.FlipHorizontal: return new[] { br, tr, tl, bl };
				case Rotation.FlipVertical: return new[] { tl, bl, br, tr };
				default: return new[] { bl, tl, tr, br };
			}
		}

		private void AddQuad(List<UIVertex> vbo, float x0, float y0, float x1, float y1, float u0, float v0, float u1, float v1)
		{
			Vector2[] uv = RotatedUVs(u0, v0, u1, v1);
			UIVertex v = UIVertex.simpleVert;
			v.color = color;
			v.position = new Vector3(x0, y0); v.uv0 = uv[0]; vbo.Add(v);
			v.position = new Vector3(x0, y1); v.uv0 = uv[1]; vbo.Add(v);
			v.position = new Vector3(x1, y1); v.uv0 = uv[2]; vbo.Add(v);
			v.position = new Vector3(x1, y0); v.uv0 = uv[3]; vbo.Add(v);
		}

		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			Sprite s = overrideSprite;
			Vector4 uv = OuterUV(s);
			Rect r = DrawingRect();
			if (s == null || m_Type == Type.Simple || m_Type == Type.Tiled)
			{
				AddQuad(vbo, r.xMin, r.yMin, r.xMax, r.yMax, uv.x, uv.y, uv.z, uv.w);
				return;
			}
			if (m_Type == Type.Sliced)
			{
				FillSliced(vbo, s, r, uv);
				return;
			}
			FillFilled(vbo, r, uv);
		}

		private void FillSliced(List<UIVertex> vbo, Sprite s, Rect r, Vector4 uv)
		{
			if (!hasBorder)
			{
				AddQuad(vbo, r.xMin, r.yMin, r.xMax, r.yMax, uv.x, uv.y, uv.z, uv.w);
				return;
			}
			Vector4 border = s.border / pixelsPerUnit;     // left, bottom, right, top
			float tw = s.texture != null && s.texture.width > 0 ? s.texture.width : s.rect.width;
			float th = s.texture != null && s.texture.height > 0 ? s.texture.height : s.rect.height;
			float[] xs = { r.xMin, r.xMin + border.x, r.xMax - border.z, r.xMax };
			float[] ys = { r.yMin, r.yMin + border.y, r.yMax - border.w, r.yMax };
			float[] us = { uv.x, uv.x + s.border.x / tw, uv.z - s.border.z / tw, uv.z };
			float[] vs = { uv.y, uv.y + s.border.y / th, uv.w - s.border.w / th, uv.w };
			for (int x = 0; x < 3; x++)
			{
				for (int y = 0; y < 3; y++)
				{
					if (!m_FillCenter && x == 1 && y == 1) continue;
					// When the rect is smaller than its two borders combined, Unity scales the
					// borders down in proportion so that they fit. This stub keeps the full
					// borders and drops any cell that comes out empty or inverted.
					if (xs[x + 1] <= xs[x] || ys[y + 1] <= ys[y]) continue;
					AddQuad(vbo, xs[x], ys[y], xs[x + 1], ys[y + 1], us[x], vs[y], us[x + 1], vs[y + 1]);
				}
			}
		}

		private void FillFilled(List<UIVertex> vbo, Rect r, Vector4 uv)
		{
			if (m_FillAmount < 0.001f) return;
			float x0 = r.xMin, y0 = r.yMin, x1 = r.xMax, y1 = r.yMax;
			float u0 = uv.x, v0 = uv.y, u1 = uv.z, v1 = uv.w;
			if (m_FillMethod == FillMethod.Horizontal)
			{
				float fill = (u1 - u0) * m_FillAmount;
				float w = (x1 - x0) * m_FillAmount;
				if (m_FillOrigin == 1) { x0 = x1 - w; u0 = u1 - fill; }
				else { x1 = x0 + w; u1 = u0 + fill; }
			}
			else if (m_FillMethod == FillMethod.Vertical)
			{
				float fill = (v1 - v0) * m_FillAmount;
				float h = (y1 - y0) * m_FillAmount;
				if (m_FillOrigin == 1) { y0 = y1 - h; v0 = v1 - fill; }
				else { y1 = y0 + h; v1 = v0 + fill; }
			}
			AddQuad(vbo, x0, y0, x1, y1, u0, v0, u1, v1);
		}

		// ---- layout ----

		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }

		public virtual float minWidth { get { return 0; } }

		public virtual float preferredWidth
		{
			get
			{
				if (overrideSprite == null) return 0;
				if (m_Type == Type.Sliced || m_Type == Type.Tiled)
					return (overrideSprite.border.x + overrideSprite.border.z) / pixelsPerUnit;
				return overrideSprite.rect.size.x / pixelsPerUnit;
			}
		}

		public virtual float flexibleWidth { get { return -1; } }

		public virtual float minHeight { get { return 0; } }

		public virtual float preferredHeight
		{
			get
			{
				if (overrideSprite == null) return 0;
				if (m_Type == Type.Sliced || m_Type == Type.Tiled)
					return (overrideSprite.border.y + overrideSprite.border.w) / pixelsPerUnit;
				return overrideSprite.rect.size.y / pixelsPerUnit;
			}
		}

		public virtual float flexibleHeight { get { return -1; } }

		public virtual int layoutPriority { get { return 0; } }

		/// <summary>False when eventAlphaThreshold is 1 or more; texture alpha is not read in this stand-in.</summary>
		public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
		{
			return m_EventAlphaThreshold < 1f;
		}
	}

	/// <summary>Draws a Texture over the rect with uvRect.</summary>
	[AddComponentMenu("UI/Raw Image", 12)]
	public class RawImage : MaskableGraphic
	{
		[SerializeField] private Texture m_Texture;
		[SerializeField] private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

		protected RawImage() { }

		public override Texture mainTexture
		{
			get
			{
				if (m_Texture == null)
				{
					if (material != null && material.mainTexture != null)
						return material.mainTexture;
					return s_WhiteTexture;
				}
				return m_Texture;
			}
		}

		public Texture texture
		{
			get { return m_Texture; }
			set
			{
				if (m_Texture == value) return;
				m_Texture = value;
				SetVerticesDirty();
				SetMaterialDirty();
			}
		}

		public Rect uvRect
		{
			get { return m_UVRect; }
			set
			{
				if (m_UVRect == value) return;
				m_UVRect = value;
				SetVerticesDirty();
			}
		}

		public override void SetNativeSize()
		{
			Texture tex = mainTexture;
			if (tex != null)
			{
				int w = Mathf.RoundToInt(tex.width * uvRect.width);
				int h = Mathf.RoundToInt(tex.height * uvRect.height);
				rectTransform.anchorMax = rectTransform.anchorMin;
				rectTransform.sizeDelta = new Vector2(w, h);
			}
		}

		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			// Unity's RawImage emits no vertices when mainTexture is null and scales the UVs by
			// the texture's texel size. This stub always emits the quad, with uvRect used as
			// given.
			Rect r = GetPixelAdjustedRect();
			UIVertex v = UIVertex.simpleVert;
			v.color = color;
			v.position = new Vector3(r.xMin, r.yMin); v.uv0 = new Vector2(m_UVRect.xMin, m_UVRect.yMin); vbo.Add(v);
			v.position = new Vector3(r.xMin, r.yMax); v.uv0 = new Vector2(m_UVRect.xMin, m_UVRect.yMax); vbo.Add(v);
			v.position = new Vector3(r.xMax, r.yMax); v.uv0 = new Vector2(m_UVRect.xMax, m_UVRect.yMax); vbo.Add(v);
			v.position = new Vector3(r.xMax, r.yMin); v.uv0 = new Vector2(m_UVRect.xMax, m_UVRect.yMin); vbo.Add(v);
		}
	}
}
