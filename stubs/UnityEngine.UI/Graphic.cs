// Stand-in for Unity's UnityEngine.UI.Graphic (engine not available here): colour, material, raycast
// target and dirty flags. A dirty Graphic is queued in CanvasUpdateRegistry and rebuilt in the player
// loop's rebuild pass: UpdateGeometry calls OnPopulateMesh(VertexHelper), whose base calls the older
// OnFillVBO(List<UIVertex>) and adds that list as quads of 4 vertices (so both kinds of override run);
// then every enabled IMeshModifier on the object gets ModifyMesh; the result is kept in
// canvasRenderer.vertices / canvasRenderer.indices.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface IMaterialModifier
	{
		Material GetModifiedMaterial(Material baseMaterial);
	}

	[DisallowMultipleComponent]
	[RequireComponent(typeof(CanvasRenderer))]
	[RequireComponent(typeof(RectTransform))]
	[ExecuteInEditMode]
	public abstract class Graphic : UIBehaviour, ICanvasElement
	{
		protected static Material s_DefaultUI = null;
		protected static Texture2D s_WhiteTexture = null;

		/// <summary>
		/// Unity fills this from Canvas.GetDefaultCanvasMaterial(); this stub instead builds and
		/// caches its own Material from the shader found by the name UI/Default.
		/// </summary>
		public static Material defaultGraphicMaterial
		{
			get
			{
				if (s_DefaultUI == null)
					s_DefaultUI = new Material(Shader.Find("UI/Default"));
				return s_DefaultUI;
			}
		}

		[SerializeField] protected Material m_Material;
		[SerializeField] private Color m_Color = Color.white;
		[SerializeField] private bool m_RaycastTarget = true;

		[System.NonSerialized] private RectTransform m_RectTransform;
		[System.NonSerialized] private CanvasRenderer m_CanvasRender;
		[System.NonSerialized] private Canvas m_Canvas;
		[System.NonSerialized] private bool m_VertsDirty;
		[System.NonSerialized] private bool m_MaterialDirty;
		[System.NonSerialized] private IEnumerator m_ColorTween;

		[System.NonSerialized] protected static VertexHelper s_VertexHelper = new VertexHelper();

		protected Graphic() { }

		public Color color
		{
			get { return m_Color; }
			set
			{
				if (m_Color == value) return;
				m_Color = value;
				SetVerticesDirty();
			}
		}

		public bool raycastTarget
		{
			get { return m_RaycastTarget; }
			set { m_RaycastTarget = value; }
		}

		public virtual void SetAllDirty()
		{
			SetLayoutDirty();
			SetVerticesDirty();
			SetMaterialDirty();
		}

		public virtual void SetLayoutDirty()
		{
			if (!IsActive()) return;
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}

		/// <summary>
		/// Unity's version also invokes the callbacks added with RegisterDirtyVerticesCallback at
		/// this point; this stub has no such callbacks, so only the flag and the rebuild queue
		/// change.
		/// </summary>
		public virtual void SetVerticesDirty()
		{
			if (!IsActive()) return;
			m_VertsDirty = true;
			CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this);
		}

		public virtual void SetMaterialDirty()
		{
			if (!IsActive()) return;
			m_MaterialDirty = true;
			CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this);
		}

		protected override void OnRectTransformDimensionsChange()
		{
			if (gameObject.activeInHierarchy)
			{
				if (CanvasUpdateRegistry.IsRebuildingLayout())
					SetVerticesDirty();
				else
				{
					SetVerticesDirty();
					SetLayoutDirty();
				}
			}
		}

		protected override void OnTransformParentChanged()
		{
			base.OnTransformParentChanged();
			m_Canvas = null;
			if (!IsActive()) return;
			SetAllDirty();
		}

		public RectTransform rectTransform
		{
			get
			{
				if (m_RectTransform == null)
					m_RectTransform = GetComponent<RectTransform>();
				return m_RectTransform;
			}
		}

		public Canvas canvas
		{
			get
			{
				if (m_Canvas == null || !m_Canvas.isActiveAndEnabled)
					CacheCanvas();
				return m_Canvas;
			}
		}

		private void CacheCanvas()
		{
			m_Canvas = null;
			Transform t = transform;
			while (t != null)
			{
				Canvas c = t.GetComponent<Canvas>();
				if (c != null && c.isActiveAndEnabled)
				{
					m_Canvas = c;
					return;
				}
				t = t.parent;
			}
		}

		public CanvasRenderer canvasRenderer
		{
			get
			{
				if (m_CanvasRender == null)
				{
					m_CanvasRender = GetComponent<CanvasRenderer>();
					if (m_CanvasRender == null)
						m_CanvasRender = gameObject.AddComponent<CanvasRenderer>();
				}
				return m_CanvasRender;
			}
		}

		public virtual Material defaultMaterial
		{
			get { return defaultGraphicMaterial; }
		}

		public virtual Material material
		{
			get { return (m_Material != null) ? m_Material : defaultMaterial; }
			set
			{
				if (m_Material == value) return;
				m_Material = value;
				SetMaterialDirty();
			}
		}

		/// <summary>material passed through every enabled IMaterialModifier on the object (masking).</summary>
		public virtual Material materialForRendering
		{
			get
			{
				Material currentMat = material;
				foreach (Component c in GetComponents<Component>())
				{
					IMaterialModifier m = c as IMaterialModifier;
					Behaviour b = c as Behaviour;
					if (m == null || (b != null && !b.isActiveAndEnabled)) continue;
					currentMat = m.GetModifiedMaterial(currentMat);
				}
				return currentMat;
			}
		}

		public virtual Texture mainTexture
		{
			get { return s_WhiteTexture; }
		}

		/// <summary>
		/// Unity's OnEnable also registers the Graphic with GraphicRegistry, which is the list its
		/// GraphicRaycaster reads, and OnDisable removes it again; this stub registers nothing, and
		/// its raycaster walks the Canvas hierarchy instead.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();
			CacheCanvas();
			SetAllDirty();
		}

		protected override void OnDisable()
		{
			CanvasUpdateRegistry.UnRegisterCanvasElementForRebuild(this);
			if (m_CanvasRender != null || GetComponent<CanvasRenderer>() != null)
				canvasRenderer.Clear();
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}

		protected override void OnCanvasHierarchyChanged()
		{
			m_Canvas = null;
			CacheCanvas();
		}

		public virtual void Rebuild(CanvasUpdate update)
		{
			if (canvasRenderer.cull) return;
			switch (update)
			{
				case CanvasUpdate.PreRender:
					if (m_VertsDirty)
					{
						UpdateGeometry();
						m_VertsDirty = false;
					}
					if (m_MaterialDirty)
					{
						UpdateMaterial();
						m_MaterialDirty = false;
					}
					break;
			}
		}

		public virtual void LayoutComplete() { }

		public virtual void GraphicUpdateComplete() { }

		protected virtual void UpdateMaterial()
		{
			if (!IsActive()) return;
			canvasRenderer.materialCount = 1;
			canvasRenderer.SetMaterial(materialForRendering, 0);
			canvasRenderer.SetTexture(mainTexture);
		}

		protected virtual void UpdateGeometry()
		{
			RectTransform rt = rectTransform;
			if (rt != null && rt.rect.width >= 0 && rt.rect.height >= 0)
				OnPopulateMesh(s_VertexHelper);
			else
				s_VertexHelper.Clear();

			foreach (Component c in GetComponents<Component>())
			{
				IMeshModifier m = c as IMeshModifier;
				Behaviour b = c as Behaviour;
				if (m == null || (b != null && !b.isActiveAndEnabled)) continue;
				m.ModifyMesh(s_VertexHelper);
			}
			s_VertexHelper.FillCanvasRenderer(canvasRenderer);
		}

		/// <summary>Base: asks the older OnFillVBO for a vertex list and adds it as quads of 4 vertices.</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			List<UIVertex> vbo = new List<UIVertex>();
			OnFillVBO(vbo);
			vh.Clear();
			UIVertex[] quad = new UIVertex[4];
			for (int i = 0; i + 3 < vbo.Count; i += 4)
			{
				quad[0] = vbo[i];
				quad[1] = vbo[i + 1];
				quad[2] = vbo[i + 2];
				quad[3] = vbo[i + 3];
				vh.AddUIVertexQuad(quad);
			}
		}

		/// <summary>Base: one quad over the pixel-adjusted rect in the Graphic's colour.</summary>
		protected virtual void OnFillVBO(List<UIVertex> vbo)
		{
			Rect r = GetPixelAdjustedRect();
			UIVertex v = UIVertex.simpleVert;
			v.color = color;
			v.position = new Vector3(r.xMin, r.yMin); v.uv0 = new Vector2(0f, 0f); vbo.Add(v);
			v.position = new Vector3(r.xMin, r.yMax); v.uv0 = new Vector2(0f, 1f); vbo.Add(v);
			v.position = new Vector3(r.xMax, r.yMax); v.uv0 = new Vector2(1f, 1f); vbo.Add(v);
			v.position = new Vector3(r.xMax, r.yMin); v.uv0 = new Vector2(1f, 0f); vbo.Add(v);
		}

		public virtual void SetNativeSize() { }

		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			if (!isActiveAndEnabled) return false;
			Transform t = transform;
			bool ignoreParentGroups = false;
			// Unity's version stops climbing after a Canvas whose overrideSorting is on, so
			// raycast filters above that Canvas are not asked; this loop goes on up to the root.
			while (t != null)
			{
				foreach (Component c in t.GetComponents<Component>())
				{
					Behaviour b = c as Behaviour;
					if (b != null && !b.isActiveAndEnabled) continue;
					ICanvasRaycastFilter filter = c as ICanvasRaycastFilter;
					if (filter == null) continue;
					bool valid = true;
					CanvasGroup group = c as CanvasGroup;
					if (group != null)
					{
						if (!ignoreParentGroups && group.ignoreParentGroups)
						{
							ignoreParentGroups = true;
							valid = filter.IsRaycastLocationValid(sp, eventCamera);
						}
						else if (!ignoreParentGroups)
							valid = filter.IsRaycastLocationValid(sp, eventCamera);
					}
					else
						valid = filter.IsRaycastLocationValid(sp, eventCamera);
					if (!valid) return false;
				}
				t = t.parent;
			}
			return true;
		}

		public Vector2 PixelAdjustPoint(Vector2 point)
		{
			Canvas c = canvas;
			if (c == null || c.renderMode == RenderMode.WorldSpace || c.scaleFactor == 0.0f || !c.pixelPerfect)
				return point;
			float s = c.scaleFactor;
			return new Vector2(Mathf.Round(point.x * s) / s, Mathf.Round(point.y * s) / s);
		}

		public Rect GetPixelAdjustedRect()
		{
			Canvas c = canvas;
			Rect r = rectTransform.rect;
			if (c == null || c.renderMode == RenderMode.WorldSpace || c.scaleFactor == 0.0f || !c.pixelPerfect)
				return r;
			Vector2 min = PixelAdjustPoint(new Vector2(r.xMin, r.yMin));
			Vector2 max = PixelAdjustPoint(new Vector2(r.xMax, r.yMax));
			return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
		}

		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
		{
			CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
		}

		/// <summary>Fades canvasRenderer's tint to targetColor over duration seconds (at once when duration is 0 or the object is inactive).</summary>
		public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
		{
			if (canvasRenderer == null || (!useRGB && !useAlpha)) return;
			Color from = canvasRenderer.GetColor();
			if (from.Equals(targetColor))
			{
				StopColorTween();
				return;
			}
			Color to = targetColor;
			if (!useRGB) to = new Color(from.r, from.g, from.b, targetColor.a);
			else if (!useAlpha) to = new Color(targetColor.r, targetColor.g, targetColor.b, from.a);
			StopColorTween();
			if (duration <= 0f || !isActiveAndEnabled)
			{
				canvasRenderer.SetColor(to);
				return;
			}
			m_ColorTween = ColorTween(from, to, duration, ignoreTimeScale);
			StartCoroutine(m_ColorTween);
		}

		private void StopColorTween()
		{
			if (m_ColorTween != null)
			{
				StopCoroutine(m_ColorTween);
				m_ColorTween = null;
			}
		}

		private IEnumerator ColorTween(Color from, Color to, float duration, bool ignoreTimeScale)
		{
			float elapsed = 0f;
			while (elapsed < duration)
			{
				elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
				float p = Mathf.Clamp01(elapsed / duration);
				canvasRenderer.SetColor(Color.Lerp(from, to, p));
				yield return null;
			}
			canvasRenderer.SetColor(to);
			m_ColorTween = null;
		}

		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			CrossFadeColor(new Color(1f, 1f, 1f, alpha), duration, ignoreTimeScale, true, false);
		}
	}

	public interface IMaskable
	{
		void RecalculateMasking();
	}

	/// <summary>A Graphic that a Mask above it can clip: its material gets the stencil settings of the masks above.</summary>
	public abstract class MaskableGraphic : Graphic, IMaskable, IMaterialModifier
	{
		/// <summary>
		/// Unity's MaskableGraphic also implements IClippable for RectMask2D clipping and culling;
		/// this stub handles stencil masking only.
		/// </summary>
		[System.NonSerialized] protected bool m_ShouldRecalculateStencil = true;
		[System.NonSerialized] protected Material m_MaskMaterial;
		[System.NonSerialized] protected int m_StencilValue;
		[SerializeField] private bool m_Maskable = true;

		public bool maskable
		{
			get { return m_Maskable; }
			set
			{
				if (value == m_Maskable) return;
				m_Maskable = value;
				m_ShouldRecalculateStencil = true;
				SetMaterialDirty();
			}
		}

		public virtual Material GetModifiedMaterial(Material baseMaterial)
		{
			if (m_ShouldRecalculateStencil)
			{
				m_StencilValue = maskable ? Mask.StencilDepth(transform) : 0;
				m_ShouldRecalculateStencil = false;
			}
			if (m_StencilValue > 0 && baseMaterial != null)
			{
				// Unity gets this material from StencilMaterial, which pools and reference-counts
				// it and also sets the stencil operation and the read and write masks; this stub
				// makes a fresh copy on each call and sets only _Stencil and _StencilComp.
				m_MaskMaterial = new Material(baseMaterial);
				m_MaskMaterial.SetFloat("_Stencil", (1 << m_StencilValue) - 1);
				m_MaskMaterial.SetFloat("_StencilComp", 3f);
				return m_MaskMaterial;
			}
			return baseMaterial;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			m_ShouldRecalculateStencil = true;
		}

		protected override void OnTransformParentChanged()
		{
			base.OnTransformParentChanged();
			if (!isActiveAndEnabled) return;
			m_ShouldRecalculateStencil = true;
			SetMaterialDirty();
		}

		protected override void OnCanvasHierarchyChanged()
		{
			base.OnCanvasHierarchyChanged();
			if (!isActiveAndEnabled) return;
			m_ShouldRecalculateStencil = true;
			SetMaterialDirty();
		}

		public virtual void RecalculateMasking()
		{
			m_ShouldRecalculateStencil = true;
			SetMaterialDirty();
		}
	}
}
