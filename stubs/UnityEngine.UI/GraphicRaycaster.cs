// Stand-in for Unity's UnityEngine.UI.GraphicRaycaster (engine not available here): finds the Graphics
// of its Canvas that are raycast targets and contain the pointer position, front-most first.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[AddComponentMenu("Event/Graphic Raycaster")]
	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : BaseRaycaster
	{
		public enum BlockingObjects
		{
			None = 0,
			TwoD = 1,
			ThreeD = 2,
			All = 3
		}

		[SerializeField] private bool m_IgnoreReversedGraphics = true;
		[SerializeField] private BlockingObjects m_BlockingObjects = BlockingObjects.None;

		private Canvas m_Canvas;

		protected GraphicRaycaster() { }

		public bool ignoreReversedGraphics { get { return m_IgnoreReversedGraphics; } set { m_IgnoreReversedGraphics = value; } }

		public BlockingObjects blockingObjects { get { return m_BlockingObjects; } set { m_BlockingObjects = value; } }

		public override int sortOrderPriority
		{
			get
			{
				if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
					return canvas.sortingOrder;
				return base.sortOrderPriority;
			}
		}

		public override int renderOrderPriority
		{
			get
			{
				if (canvas.renderMode == RenderMode.ScreenSpaceOverlay)
					return 0;
				return base.renderOrderPriority;
			}
		}

		private Canvas canvas
		{
			get
			{
				if (m_Canvas == null) m_Canvas = GetComponent<Canvas>();
				return m_Canvas;
			}
		}

		public override Camera eventCamera
		{
			get
			{
				if (canvas.renderMode == RenderMode.ScreenSpaceOverlay
					|| (canvas.renderMode == RenderMode.ScreenSpaceCamera && canvas.worldCamera == null))
					return null;
				return canvas.worldCamera != null ? canvas.worldCamera : Camera.main;
			}
		}

		private void CollectGraphics(Transform t, List<Graphic> list)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Graphic g in t.GetComponents<Graphic>())
				list.Add(g);
			for (int i = 0; i < t.childCount; i++)
				CollectGraphics(t.GetChild(i), list);
		}

		/// <summary>
		/// Unity's raycaster also tests blockingObjects with physics raycasts, orders hits by each
		/// Graphic's depth, and fills the distance, depth, index and sorting fields of each
		/// RaycastResult. This stub ignores blockingObjects, orders hits by hierarchy walk order,
		/// and sets only gameObject and module.
		/// </summary>
		public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
		{
			if (canvas == null) return;
			Camera cam = eventCamera;
			List<Graphic> graphics = new List<Graphic>();
			CollectGraphics(canvas.transform, graphics);
			List<KeyValuePair<Graphic, int>> hits = new List<KeyValuePair<Graphic, int>>();
			for (int i = 0; i < graphics.Count; i++)
			{
				Graphic g = graphics[i];
				if (!g.raycastTarget || !g.isActiveAndEnabled || g.canvas != canvas) continue;
				if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam)) continue;
				if (!g.Raycast(eventData.position, cam)) continue;
				if (m_IgnoreReversedGraphics)
				{
					Vector3 forward = cam == null ? Vector3.forward : cam.transform.rotation * Vector3.forward;
					if (Vector3.Dot(forward, g.transform.rotation * Vector3.forward) <= 0) continue;
				}
				hits.Add(new KeyValuePair<Graphic, int>(g, i));
			}
			// front-most (drawn last) first
			hits.Sort((a, b) => b.Value.CompareTo(a.Value));
			for (int i = 0; i < hits.Count; i++)
			{
				Graphic g = hits[i].Key;
				resultAppendList.Add(new RaycastResult
				{
					gameObject = g.gameObject,
					module = this
				});
			}
		}
	}
}
