// Stand-in for Unity's UnityEngine.RectTransform (engine not available here): anchors, pivot,
// anchoredPosition and sizeDelta, with rect computed from the parent's rect as Unity does, and the
// local position derived from them.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Stores only anchors, pivot, anchoredPosition and sizeDelta. Rect and local position are
	/// recomputed on every read from the parent's current rect, walking up the chain of
	/// RectTransform parents, so a parent's size or anchor change moves its children with no update
	/// sent to them. Setting a local position turns it back into an anchored position against the
	/// same anchor reference point.
	/// </summary>
	public sealed class RectTransform : Transform
	{
		public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }

		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchoredPosition = new Vector2(0f, 0f);
		Vector2 m_SizeDelta = new Vector2(100f, 100f);
		Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

		public RectTransform() { }

		// The parent's rect in its local space (zero when the parent is not a RectTransform).
		Rect ParentRect()
		{
			RectTransform p = m_Parent as RectTransform;
			return p != null ? p.rect : new Rect(0f, 0f, 0f, 0f);
		}

		Vector2 AnchorReference(Rect pr)
		{
			float ax = m_AnchorMin.x + (m_AnchorMax.x - m_AnchorMin.x) * m_Pivot.x;
			float ay = m_AnchorMin.y + (m_AnchorMax.y - m_AnchorMin.y) * m_Pivot.y;
			return new Vector2(pr.x + pr.width * ax, pr.y + pr.height * ay);
		}

		internal override Vector3 GetLocalPosition()
		{
			Vector2 r = AnchorReference(ParentRect());
			return new Vector3(r.x + m_AnchoredPosition.x, r.y + m_AnchoredPosition.y, m_LocalPosition.z);
		}

		internal override void SetLocalPosition(Vector3 v)
		{
			Vector2 r = AnchorReference(ParentRect());
			m_AnchoredPosition = new Vector2(v.x - r.x, v.y - r.y);
			m_LocalPosition = v;
		}

		public Rect rect
		{
			get
			{
				Rect pr = ParentRect();
				float w = pr.width * (m_AnchorMax.x - m_AnchorMin.x) + m_SizeDelta.x;
				float h = pr.height * (m_AnchorMax.y - m_AnchorMin.y) + m_SizeDelta.y;
				return new Rect(-m_Pivot.x * w, -m_Pivot.y * h, w, h);
			}
		}

		public Vector2 anchorMin
		{
			get { return m_AnchorMin; }
			set { m_AnchorMin = value; Changed(true); }
		}

		public Vector2 anchorMax
		{
			get { return m_AnchorMax; }
			set { m_AnchorMax = value; Changed(true); }
		}

		public Vector2 anchoredPosition
		{
			get { return m_AnchoredPosition; }
			set { m_AnchoredPosition = value; Changed(false); }
		}

		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, m_LocalPosition.z); }
			set { m_AnchoredPosition = new Vector2(value.x, value.y); m_LocalPosition.z = value.z; Changed(false); }
		}

		public Vector2 sizeDelta
		{
			get { return m_SizeDelta; }
			set { m_SizeDelta = value; Changed(true); }
		}

		public Vector2 pivot
		{
			get { return m_Pivot; }
			set { m_Pivot = value; Changed(true); }
		}

		public Vector2 offsetMin
		{
			get
			{
				return new Vector2(m_AnchoredPosition.x - m_SizeDelta.x * m_Pivot.x, m_AnchoredPosition.y - m_SizeDelta.y * m_Pivot.y);
			}
			set
			{
				Vector2 cur = offsetMin;
				float dx = value.x - cur.x, dy = value.y - cur.y;
				m_SizeDelta = new Vector2(m_SizeDelta.x - dx, m_SizeDelta.y - dy);
				m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + dx * (1f - m_Pivot.x), m_AnchoredPosition.y + dy * (1f - m_Pivot.y));
				Changed(true);
			}
		}

		public Vector2 offsetMax
		{
			get
			{
				return new Vector2(m_AnchoredPosition.x + m_SizeDelta.x * (1f - m_Pivot.x), m_AnchoredPosition.y + m_SizeDelta.y * (1f - m_Pivot.y));
			}
			set
			{
				Vector2 cur = offsetMax;
				float dx = value.x - cur.x, dy = value.y - cur.y;
				m_SizeDelta = new Vector2(m_SizeDelta.x + dx, m_SizeDelta.y + dy);
				m_AnchoredPosition = new Vector2(m_AnchoredPosition.x + dx * m_Pivot.x, m_AnchoredPosition.y + dy * m_Pivot.y);
				Changed(true);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			Rect pr = ParentRect();
			Vector2 sd = m_SizeDelta;
			if (axis == Axis.Horizontal) sd.x = size - pr.width * (m_AnchorMax.x - m_AnchorMin.x);
			else sd.y = size - pr.height * (m_AnchorMax.y - m_AnchorMin.y);
			sizeDelta = sd;
		}

		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			float a = end ? 1f : 0f;
			Vector2 amin = m_AnchorMin, amax = m_AnchorMax, sd = m_SizeDelta, ap = m_AnchoredPosition;
			if (axis == 0)
			{
				amin.x = a; amax.x = a; sd.x = size;
				ap.x = end ? -inset - size * (1f - m_Pivot.x) : inset + size * m_Pivot.x;
			}
			else
			{
				amin.y = a; amax.y = a; sd.y = size;
				ap.y = end ? -inset - size * (1f - m_Pivot.y) : inset + size * m_Pivot.y;
			}
			m_AnchorMin = amin; m_AnchorMax = amax; m_SizeDelta = sd; m_AnchoredPosition = ap;
			Changed(true);
		}

		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			if (fourCornersArray == null || fourCornersArray.Length < 4)
			{
				Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements.");
				return;
			}
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.x, r.y, 0f);
			fourCornersArray[1] = new Vector3(r.x, r.y + r.height, 0f);
			fourCornersArray[2] = new Vector3(r.x + r.width, r.y + r.height, 0f);
			fourCornersArray[3] = new Vector3(r.x + r.width, r.y, 0f);
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			if (fourCornersArray == null || fourCornersArray.Length < 4)
			{
				Debug.LogError("Calling GetWorldCorners with an array that is null or has less than 4 elements.");
				return;
			}
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}

		void Changed(bool size)
		{
			hasChanged = true;
			if (size && m_GameObject != null) SendToTree(this, "OnRectTransformDimensionsChange");
		}

		internal override void CopyLocalTo(Transform dst)
		{
			base.CopyLocalTo(dst);
			RectTransform d = dst as RectTransform;
			if (d == null) return;
			d.m_AnchorMin = m_AnchorMin;
			d.m_AnchorMax = m_AnchorMax;
			d.m_AnchoredPosition = m_AnchoredPosition;
			d.m_SizeDelta = m_SizeDelta;
			d.m_Pivot = m_Pivot;
		}
	}
}
