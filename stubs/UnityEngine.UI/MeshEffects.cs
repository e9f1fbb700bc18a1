// Stand-in for Unity's UnityEngine.UI.IMeshModifier, BaseMeshEffect, Shadow and Outline (engine not
// available here): mesh modifiers a Graphic runs on its VertexHelper after OnPopulateMesh.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public interface IMeshModifier
	{
		/// <summary>
		/// Unity's IMeshModifier also declares an obsolete ModifyMesh(Mesh) member. This stub
		/// interface declares only the VertexHelper one, so implementers need not supply the Mesh
		/// overload.
		/// </summary>
		void ModifyMesh(VertexHelper verts);
	}

	[ExecuteInEditMode]
	public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		[System.NonSerialized] private Graphic m_Graphic;

		protected Graphic graphic
		{
			get
			{
				if (m_Graphic == null)
					m_Graphic = GetComponent<Graphic>();
				return m_Graphic;
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (graphic != null) graphic.SetVerticesDirty();
		}

		protected override void OnDisable()
		{
			if (graphic != null) graphic.SetVerticesDirty();
			base.OnDisable();
		}

		public virtual void ModifyMesh(Mesh mesh)
		{
			using (VertexHelper vh = new VertexHelper(mesh))
			{
				ModifyMesh(vh);
				vh.FillMesh(mesh);
			}
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}

	/// <summary>Adds a copy of the mesh under it, moved by effectDistance, in effectColor.</summary>
	public class Shadow : BaseMeshEffect
	{
		[SerializeField] private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField] private Vector2 m_EffectDistance = new Vector2(1f, -1f);
		[SerializeField] private bool m_UseGraphicAlpha = true;

		private const float kMaxEffectDistance = 600f;

		protected Shadow() { }

		public Color effectColor
		{
			get { return m_EffectColor; }
			set
			{
				m_EffectColor = value;
				if (graphic != null) graphic.SetVerticesDirty();
			}
		}

		public Vector2 effectDistance
		{
			get { return m_EffectDistance; }
			set
			{
				if (value.x > kMaxEffectDistance) value.x = kMaxEffectDistance;
				if (value.x < -kMaxEffectDistance) value.x = -kMaxEffectDistance;
				if (value.y > kMaxEffectDistance) value.y = kMaxEffectDistance;
				if (value.y < -kMaxEffectDistance) value.y = -kMaxEffectDistance;
				if (m_EffectDistance == value) return;
				m_EffectDistance = value;
				if (graphic != null) graphic.SetVerticesDirty();
			}
		}

		public bool useGraphicAlpha
		{
			get { return m_UseGraphicAlpha; }
			set
			{
				m_UseGraphicAlpha = value;
				if (graphic != null) graphic.SetVerticesDirty();
			}
		}

		/// <summary>Appends copies of verts[start..end) moved by (x, y) in color, and moves the originals after them.</summary>
		protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			int neededCapacity = verts.Count + end - start;
			if (verts.Capacity < neededCapacity) verts.Capacity = neededCapacity;
			for (int i = start; i < end; ++i)
			{
				UIVertex vt = verts[i];
				verts.Add(vt);
				Vector3 v = vt.position;
				v.x += x;
				v.y += y;
				vt.position = v;
				Color32 newColor = color;
				if (m_UseGraphicAlpha)
					newColor.a = (byte)((newColor.a * verts[i].color.a) / 255);
				vt.color = newColor;
				verts[i] = vt;
			}
		}

		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			ApplyShadowZeroAlloc(verts, color, start, end, x, y);
		}

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive()) return;
			// A new list is allocated on every call here, where Unity borrows one from its
			// internal ListPool and releases it afterwards. The resulting vertices are the same.
			List<UIVertex> output = new List<UIVertex>();
			vh.GetUIVertexStream(output);
			ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(output);
		}
	}

	/// <summary>A Shadow drawn four times, at (±x, ±y).</summary>
	public class Outline : Shadow
	{
		protected Outline() { }

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive()) return;
			// Like Shadow above, this allocates a fresh list per call, where Unity uses a pooled
			// one.
			List<UIVertex> verts = new List<UIVertex>();
			vh.GetUIVertexStream(verts);
			int neededCapacity = verts.Count * 5;
			if (verts.Capacity < neededCapacity) verts.Capacity = neededCapacity;
			int start = 0;
			int end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, effectDistance.x, effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, effectDistance.x, -effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, -effectDistance.x, effectDistance.y);
			start = end;
			end = verts.Count;
			ApplyShadowZeroAlloc(verts, effectColor, start, verts.Count, -effectDistance.x, -effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(verts);
		}
	}
}
