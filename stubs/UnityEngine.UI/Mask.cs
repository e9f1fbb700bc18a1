// Stand-in for Unity's UnityEngine.UI.Mask (engine not available here): marks its subtree as masked
// (MaskableGraphics below get stencil material settings) and limits raycasts to its rect.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Mask", 13)]
	[ExecuteInEditMode]
	[RequireComponent(typeof(RectTransform))]
	[DisallowMultipleComponent]
	public class Mask : UIBehaviour, ICanvasRaycastFilter
	{
		[System.NonSerialized] private Graphic m_Graphic;

		protected Mask() { }

		public RectTransform rectTransform { get { return transform as RectTransform; } }

		public Graphic graphic
		{
			get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); }
		}

		public virtual bool MaskEnabled() { return IsActive() && graphic != null; }

		protected override void OnEnable()
		{
			base.OnEnable();
			NotifyMaskables();
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			NotifyMaskables();
		}

		private void NotifyMaskables()
		{
			foreach (Component c in GetComponentsInChildren<Component>())
			{
				IMaskable m = c as IMaskable;
				if (m != null && !ReferenceEquals(c, this)) m.RecalculateMasking();
			}
		}

		public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
		{
			if (!isActiveAndEnabled) return true;
			return RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
		}

		/// <summary>Number of enabled masks on t and its parents (the stencil depth of a graphic at t).</summary>
		internal static int StencilDepth(Transform t)
		{
			int depth = 0;
			while (t != null)
			{
				Mask m = t.GetComponent<Mask>();
				if (m != null && m.MaskEnabled()) depth++;
				t = t.parent;
			}
			return depth;
		}
	}
}
