// Stand-in for Unity's UnityEngine.Canvas, RenderMode, CanvasRenderer, CanvasGroup and
// ICanvasRaycastFilter (engine not available here): canvas settings kept as data; the CanvasRenderer
// keeps the mesh a Graphic built (vertices/indices lists) plus its tint colour and material.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay = 0,
		ScreenSpaceCamera = 1,
		WorldSpace = 2
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public sealed class Canvas : Behaviour
	{
		private float m_ScaleFactor = 1f;

		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
		public bool pixelPerfect { get; set; }
		public float referencePixelsPerUnit { get; set; } = 100f;

		public float scaleFactor
		{
			get { return m_ScaleFactor; }
			set { m_ScaleFactor = value > 0 ? value : 0.0001f; }
		}

		/// <summary>True when no enabled Canvas sits above this one.</summary>
		public bool isRootCanvas
		{
			get { return rootCanvas == this; }
		}

		/// <summary>The topmost enabled Canvas of the hierarchy this one is in (itself when none is above).</summary>
		public Canvas rootCanvas
		{
			get
			{
				Canvas root = this;
				Transform t = transform != null ? transform.parent : null;
				while (t != null)
				{
					Canvas c = t.GetComponent<Canvas>();
					if (c != null && c.isActiveAndEnabled)
						root = c;
					t = t.parent;
				}
				return root;
			}
		}
	}

	/// <summary>Holds what a Graphic sends for drawing: the mesh (vertices, indices), the tint and materials.</summary>
	public sealed class CanvasRenderer : Component
	{
		private Color m_Color = Color.white;
		private readonly List<Material> m_Materials = new List<Material>();

		/// <summary>The vertices of the last mesh built for this object (stand-in: readable by tests).</summary>
		public readonly List<UIVertex> vertices = new List<UIVertex>();
		/// <summary>The triangle indices into vertices of the last mesh built.</summary>
		public readonly List<int> indices = new List<int>();

		public bool cull { get; set; }

		public void SetColor(Color color) { m_Color = color; }
		public Color GetColor() { return m_Color; }

		public int materialCount
		{
			get { return m_Materials.Count; }
			set
			{
				while (m_Materials.Count < value) m_Materials.Add(null);
				if (m_Materials.Count > value) m_Materials.RemoveRange(value, m_Materials.Count - value);
			}
		}

		public void SetMaterial(Material material, int index)
		{
			if (index >= materialCount) materialCount = index + 1;
			m_Materials[index] = material;
		}

		public Material GetMaterial(int index)
		{
			return index >= 0 && index < m_Materials.Count ? m_Materials[index] : null;
		}

		public void SetTexture(Texture texture) { }

		/// <summary>Drops the mesh (the object draws nothing until the next rebuild).</summary>
		public void Clear()
		{
			vertices.Clear();
			indices.Clear();
		}

		internal void SetMesh(List<UIVertex> verts, List<int> tris)
		{
			vertices.Clear();
			vertices.AddRange(verts);
			indices.Clear();
			indices.AddRange(tris);
		}
	}

	/// <summary>Group alpha/interactable/blocksRaycasts; Selectables and raycasts read the groups above them.</summary>
	public sealed class CanvasGroup : Component, ICanvasRaycastFilter
	{
		private float m_Alpha = 1f;
		private bool m_Interactable = true;
		private bool m_BlocksRaycasts = true;
		private bool m_IgnoreParentGroups;

		public float alpha
		{
			get { return m_Alpha; }
			set { m_Alpha = Mathf.Clamp01(value); }
		}

		public bool interactable
		{
			get { return m_Interactable; }
			set
			{
				if (m_Interactable == value) return;
				m_Interactable = value;
				NotifyChanged();
			}
		}

		public bool blocksRaycasts
		{
			get { return m_BlocksRaycasts; }
			set { m_BlocksRaycasts = value; }
		}

		public bool ignoreParentGroups
		{
			get { return m_IgnoreParentGroups; }
			set
			{
				if (m_IgnoreParentGroups == value) return;
				m_IgnoreParentGroups = value;
				NotifyChanged();
			}
		}

		public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
		{
			return blocksRaycasts;
		}

		// Unity sends OnCanvasGroupChanged to the group's object and its children.
		private void NotifyChanged()
		{
			if (gameObject == null) return;
			foreach (UnityEngine.EventSystems.UIBehaviour b in gameObject.GetComponentsInChildren<UnityEngine.EventSystems.UIBehaviour>())
				b.CanvasGroupChanged();
		}
	}
}
