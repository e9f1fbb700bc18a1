// Stand-in for Unity's UnityEngine.UI.Text and FontData (engine not available here): the text settings,
// laid out by the stand-in TextGenerator (see TextGenerator.cs); the mesh comes from OnFillVBO, which
// the Graphic rebuild calls (4 vertices per character, in the Text's local space).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	[Serializable]
	public class FontData : ISerializationCallbackReceiver
	{
		[SerializeField] private Font m_Font;
		[SerializeField] private int m_FontSize;
		[SerializeField] private FontStyle m_FontStyle;
		[SerializeField] private bool m_BestFit;
		[SerializeField] private int m_MinSize;
		[SerializeField] private int m_MaxSize;
		[SerializeField] private TextAnchor m_Alignment;
		[SerializeField] private bool m_AlignByGeometry;
		[SerializeField] private bool m_RichText;
		[SerializeField] private HorizontalWrapMode m_HorizontalOverflow;
		[SerializeField] private VerticalWrapMode m_VerticalOverflow;
		[SerializeField] private float m_LineSpacing;

		public static FontData defaultFontData
		{
			get
			{
				return new FontData
				{
					m_FontSize = 14,
					m_LineSpacing = 1f,
					m_FontStyle = FontStyle.Normal,
					m_BestFit = false,
					m_MinSize = 10,
					m_MaxSize = 40,
					m_Alignment = TextAnchor.UpperLeft,
					m_HorizontalOverflow = HorizontalWrapMode.Wrap,
					m_VerticalOverflow = VerticalWrapMode.Truncate,
					m_RichText = true,
					m_AlignByGeometry = false
				};
			}
		}

		public Font font { get { return m_Font; } set { m_Font = value; } }
		public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
		public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; } }
		public bool bestFit { get { return m_BestFit; } set { m_BestFit = value; } }
		public int minSize { get { return m_MinSize; } set { m_MinSize = value; } }
		public int maxSize { get { return m_MaxSize; } set { m_MaxSize = value; } }
		public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
		public bool alignByGeometry { get { return m_AlignByGeometry; } set { m_AlignByGeometry = value; } }
		public bool richText { get { return m_RichText; } set { m_RichText = value; } }
		public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
		public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; } }
		public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }

		void ISerializationCallbackReceiver.OnBeforeSerialize() { }

		void ISerializationCallbackReceiver.OnAfterDeserialize()
		{
			m_FontSize = Mathf.Clamp(m_FontSize, 0, 300);
			m_MinSize = Mathf.Clamp(m_MinSize, 0, m_FontSize);
			m_MaxSize = Mathf.Clamp(m_MaxSize, m_FontSize, 300);
		}
	}

	[AddComponentMenu("UI/Text", 10)]
	public class Text : MaskableGraphic, ILayoutElement
	{
		[SerializeField] private FontData m_FontData = FontData.defaultFontData;
		[TextArea(3, 10)] [SerializeField] protected string m_Text = String.Empty;

		private TextGenerator m_TextCache;
		private TextGenerator m_TextCacheForLayout;

		[NonSerialized] protected bool m_DisableFontTextureRebuiltCallback = false;

		protected Text() { }

		public TextGenerator cachedTextGenerator
		{
			get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
		}

		public TextGenerator cachedTextGeneratorForLayout
		{
			get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
		}

		public override Texture mainTexture
		{
			get
			{
				if (font != null && font.material != null && font.material.mainTexture != null)
					return font.material.mainTexture;
				if (m_Material != null)
					return m_Material.mainTexture;
				return base.mainTexture;
			}
		}

		public void FontTextureChanged()
		{
			if (this == null) return;
			if (m_DisableFontTextureRebuiltCallback) return;
			cachedTextGenerator.Invalidate();
			if (!IsActive()) return;
			if (CanvasUpdateRegistry.IsRebuildingGraphics() || CanvasUpdateRegistry.IsRebuildingLayout())
				UpdateGeometry();
			else
				SetAllDirty();
		}

		public Font font
		{
			get { return m_FontData.font; }
			set
			{
				if (m_FontData.font == value) return;
				m_FontData.font = value;
				SetAllDirty();
			}
		}

		public virtual string text
		{
			get { return m_Text; }
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					if (String.IsNullOrEmpty(m_Text)) return;
					m_Text = "";
					SetVerticesDirty();
				}
				else if (m_Text != value)
				{
					m_Text = value;
					SetVerticesDirty();
					SetLayoutDirty();
				}
			}
		}

		public bool supportRichText
		{
			get { return m_FontData.richText; }
			set
			{
				if (m_FontData.richText == value) return;
				m_FontData.richText = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public bool resizeTextForBestFit
		{
			get { return m_FontData.bestFit; }
			set
			{
				if (m_FontData.bestFit == value) return;
				m_FontData.bestFit = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public int resizeTextMinSize
		{
			get { return m_FontData.minSize; }
			set
			{
				if (m_FontData.minSize == value) return;
				m_FontData.minSize = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public int resizeTextMaxSize
		{
			get { return m_FontData.maxSize; }
			set
			{
				if (m_FontData.maxSize == value) return;
				m_FontData.maxSize = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public TextAnchor alignment
		{
			get { return m_FontData.alignment; }
			set
			{
				if (m_FontData.alignment == value) return;
				m_FontData.alignment = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public bool alignByGeometry
		{
			get { return m_FontData.alignByGeometry; }
			set
			{
				if (m_FontData.alignByGeometry == value) return;
				m_FontData.alignByGeometry = value;
				SetVerticesDirty();
			}
		}

		public int fontSize
		{
			get { return m_FontData.fontSize; }
			set
			{
				if (m_FontData.fontSize == value) return;
				m_FontData.fontSize = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public HorizontalWrapMode horizontalOverflow
		{
			get { return m_FontData.horizontalOverflow; }
			set
			{
				if (m_FontData.horizontalOverflow == value) return;
				m_FontData.horizontalOverflow = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public VerticalWrapMode verticalOverflow
		{
			get { return m_FontData.verticalOverflow; }
			set
			{
				if (m_FontData.verticalOverflow == value) return;
				m_FontData.verticalOverflow = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public float lineSpacing
		{
			get { return m_FontData.lineSpacing; }
			set
			{
				if (m_FontData.lineSpacing == value) return;
				m_FontData.lineSpacing = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public FontStyle fontStyle
		{
			get { return m_FontData.fontStyle; }
			set
			{
				if (m_FontData.fontStyle == value) return;
				m_FontData.fontStyle = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		/// <summary>The canvas scale factor (every font is laid out as a dynamic font here); 1 without a canvas.</summary>
		public float pixelsPerUnit
		{
			get
			{
				Canvas localCanvas = canvas;
				if (localCanvas == null) return 1;
				return localCanvas.scaleFactor;
			}
		}

		/// <summary>
		/// Unity's OnEnable also registers the Text with FontUpdateTracker, and its font setter
		/// re-registers it, so FontTextureChanged runs when the font texture is rebuilt. This stub
		/// registers nothing, so FontTextureChanged runs only when something calls it directly.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			cachedTextGenerator.Invalidate();
		}

		protected override void UpdateGeometry()
		{
			if (font != null)
				base.UpdateGeometry();
		}

		/// <summary>
		/// Unity's fills fontSize, resizeTextMinSize and resizeTextMaxSize only when the font is
		/// dynamic; this stub always copies them. It also sets no alignByGeometry or updateBounds,
		/// since the stub TextGenerationSettings has no such fields, so alignByGeometry has no
		/// effect on the layout here.
		/// </summary>
		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			TextGenerationSettings settings = new TextGenerationSettings();
			settings.generationExtents = extents;
			settings.fontSize = m_FontData.fontSize;
			settings.resizeTextMinSize = m_FontData.minSize;
			settings.resizeTextMaxSize = m_FontData.maxSize;
			settings.textAnchor = m_FontData.alignment;
			settings.scaleFactor = pixelsPerUnit;
			settings.color = color;
			settings.font = font;
			settings.pivot = rectTransform.pivot;
			settings.richText = m_FontData.richText;
			settings.lineSpacing = m_FontData.lineSpacing;
			settings.fontStyle = m_FontData.fontStyle;
			settings.resizeTextForBestFit = m_FontData.bestFit;
			settings.horizontalOverflow = m_FontData.horizontalOverflow;
			settings.verticalOverflow = m_FontData.verticalOverflow;
			return settings;
		}

		public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
		{
			switch (anchor)
			{
				case TextAnchor.LowerLeft: return new Vector2(0, 0);
				case TextAnchor.LowerCenter: return new Vector2(0.5f, 0);
				case TextAnchor.LowerRight: return new Vector2(1, 0);
				case TextAnchor.MiddleLeft: return new Vector2(0, 0.5f);
				case TextAnchor.MiddleCenter: return new Vector2(0.5f, 0.5f);
				case TextAnchor.MiddleRight: return new Vector2(1, 0.5f);
				case TextAnchor.UpperLeft: return new Vector2(0, 1);
				case TextAnchor.UpperCenter: return new Vector2(0.5f, 1);
				case TextAnchor.UpperRight: return new Vector2(1, 1);
				default: return Vector2.zero;
			}
		}

		/// <summary>Lays the text out over the rect and adds its vertices (4 per character) in local units.</summary>
		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			if (font == null) return;
			m_DisableFontTextureRebuiltCallback = true;
			Vector2 extents = rectTransform.rect.size;
			TextGenerationSettings settings = GetGenerationSettings(extents);
			cachedTextGenerator.Populate(text, settings);

			Rect inputRect = rectTransform.rect;
			Vector2 textAnchorPivot = GetTextAnchorPivot(m_FontData.alignment);
			Vector2 refPoint = Vector2.zero;
			refPoint.x = (textAnchorPivot.x == 1 ? inputRect.xMax : inputRect.xMin);
			refPoint.y = (textAnchorPivot.y == 0 ? inputRect.yMin : inputRect.yMax);
			Vector2 roundingOffset = PixelAdjustPoint(refPoint) - refPoint;

			IList<UIVertex> verts = cachedTextGenerator.verts;
			float unitsPerPixel = 1 / pixelsPerUnit;
			for (int i = 0; i < verts.Count; ++i)
			{
				UIVertex v = verts[i];
				v.position *= unitsPerPixel;
				v.position.x += roundingOffset.x;
				v.position.y += roundingOffset.y;
				vbo.Add(v);
			}
			m_DisableFontTextureRebuiltCallback = false;
		}

		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }

		public virtual float minWidth { get { return 0; } }

		public virtual float preferredWidth
		{
			get
			{
				TextGenerationSettings settings = GetGenerationSettings(Vector2.zero);
				return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, settings) / pixelsPerUnit;
			}
		}

		public virtual float flexibleWidth { get { return -1; } }

		public virtual float minHeight { get { return 0; } }

		public virtual float preferredHeight
		{
			get
			{
				TextGenerationSettings settings = GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0.0f));
				return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, settings) / pixelsPerUnit;
			}
		}

		public virtual float flexibleHeight { get { return -1; } }

		public virtual int layoutPriority { get { return 0; } }
	}
}
