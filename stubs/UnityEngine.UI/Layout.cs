// Stand-in for Unity's UnityEngine.UI layout system (ILayoutElement, ILayoutController, ILayoutGroup,
// LayoutRebuilder, LayoutGroup, GridLayoutGroup) and UnityEngine.RectOffset (engine not available here):
// a layout root marked dirty is rebuilt in the player loop's rebuild pass (before the meshes):
// layout inputs are calculated children first, then the controllers place their children
// (horizontal axis, then vertical). GridLayoutGroup places its active children in cells.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	[Serializable]
	public class RectOffset
	{
		public RectOffset() { }

		public int left { get; set; }
		public int right { get; set; }
		public int top { get; set; }
		public int bottom { get; set; }
		public int horizontal { get { return left + right; } }
		public int vertical { get { return top + bottom; } }
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// Unity's ILayoutElement also declares minWidth, preferredWidth, flexibleWidth, their height
	/// counterparts and layoutPriority. Here it has only the two calculation methods, so the totals
	/// a group computes are never exposed to its parents.
	/// </summary>
	public interface ILayoutElement
	{
		void CalculateLayoutInputHorizontal();
		void CalculateLayoutInputVertical();
	}

	public interface ILayoutController
	{
		void SetLayoutHorizontal();
		void SetLayoutVertical();
	}

	public interface ILayoutGroup : ILayoutController { }

	/// <summary>Rebuilds the layout of one layout root (see file header).</summary>
	public class LayoutRebuilder : ICanvasElement
	{
		private readonly RectTransform m_ToRebuild;

		private LayoutRebuilder(RectTransform controller)
		{
			m_ToRebuild = controller;
		}

		public Transform transform { get { return m_ToRebuild; } }

		public bool IsDestroyed()
		{
			return m_ToRebuild == null;
		}

		public override bool Equals(object obj)
		{
			LayoutRebuilder other = obj as LayoutRebuilder;
			return other != null && ReferenceEquals(other.m_ToRebuild, m_ToRebuild);
		}

		public override int GetHashCode()
		{
			return m_ToRebuild == null ? 0 : m_ToRebuild.GetHashCode();
		}

		public void Rebuild(CanvasUpdate executing)
		{
			if (executing != CanvasUpdate.Layout || m_ToRebuild == null) return;
			PerformLayoutCalculation(m_ToRebuild, e => e.CalculateLayoutInputHorizontal());
			PerformLayoutControl(m_ToRebuild, e => e.SetLayoutHorizontal());
			PerformLayoutCalculation(m_ToRebuild, e => e.CalculateLayoutInputVertical());
			PerformLayoutControl(m_ToRebuild, e => e.SetLayoutVertical());
		}

		private static bool Enabled(Component c)
		{
			Behaviour b = c as Behaviour;
			return b == null || b.isActiveAndEnabled;
		}

		/// <summary>
		/// This stub recurses into every active child. Unity's rebuilder skips a subtree whose rect
		/// has no layout controller, and on each rect it calls self-controllers, such as content
		/// size fitters, before layout groups.
		/// </summary>
		private static void PerformLayoutControl(RectTransform rect, Action<ILayoutController> action)
		{
			if (rect == null || !rect.gameObject.activeInHierarchy) return;
			foreach (Component c in rect.GetComponents<Component>())
			{
				ILayoutController lc = c as ILayoutController;
				if (lc != null && Enabled(c)) action(lc);
			}
			for (int i = 0; i < rect.childCount; i++)
				PerformLayoutControl(rect.GetChild(i) as RectTransform, action);
		}

		private static void PerformLayoutCalculation(RectTransform rect, Action<ILayoutElement> action)
		{
			if (rect == null || !rect.gameObject.activeInHierarchy) return;
			// Children are visited even when this rect has no layout group. Unity only descends
			// below rects that carry one, leaving deeper layout roots to their own rebuild.
			for (int i = 0; i < rect.childCount; i++)
				PerformLayoutCalculation(rect.GetChild(i) as RectTransform, action);
			foreach (Component c in rect.GetComponents<Component>())
			{
				ILayoutElement le = c as ILayoutElement;
				if (le != null && Enabled(c)) action(le);
			}
		}

		private static bool HasEnabled<T>(RectTransform rect) where T : class
		{
			if (rect == null) return false;
			foreach (Component c in rect.GetComponents<Component>())
				if (c is T && Enabled(c)) return true;
			return false;
		}

		/// <summary>Queues the layout root above rect (the topmost parent chain of layout groups) for the next rebuild pass.</summary>
		public static void MarkLayoutForRebuild(RectTransform rect)
		{
			if (rect == null) return;
			RectTransform layoutRoot = rect;
			while (true)
			{
				RectTransform parent = layoutRoot.parent as RectTransform;
				if (!HasEnabled<ILayoutGroup>(parent)) break;
				layoutRoot = parent;
			}
			if (layoutRoot == rect && !HasEnabled<ILayoutController>(layoutRoot)) return;
			CanvasUpdateRegistry.TryRegisterCanvasElementForLayoutRebuild(new LayoutRebuilder(layoutRoot));
		}

		public void LayoutComplete() { }

		public void GraphicUpdateComplete() { }
	}

	[DisallowMultipleComponent]
	[ExecuteInEditMode]
	[RequireComponent(typeof(RectTransform))]
	public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
	{
		[SerializeField] protected RectOffset m_Padding = new RectOffset();
		[SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

		[NonSerialized] private RectTransform m_Rect;
		[NonSerialized] private readonly List<RectTransform> m_RectChildren = new List<RectTransform>();

		protected Vector2 m_TotalMinSize = Vector2.zero;
		protected Vector2 m_TotalPreferredSize = Vector2.zero;
		protected Vector2 m_TotalFlexibleSize = Vector2.zero;

		protected LayoutGroup() { }

		public RectOffset padding { get { return m_Padding; } set { m_Padding = value; SetDirty(); } }
		public TextAnchor childAlignment { get { return m_ChildAlignment; } set { if (m_ChildAlignment != value) { m_ChildAlignment = value; SetDirty(); } } }

		protected RectTransform rectTransform
		{
			get
			{
				if (m_Rect == null) m_Rect = GetComponent<RectTransform>();
				return m_Rect;
			}
		}

		protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

		public virtual void CalculateLayoutInputHorizontal()
		{
			// Every active child is collected here. Unity also leaves out children whose layout
			// element sets ignoreLayout.
			m_RectChildren.Clear();
			for (int i = 0; i < rectTransform.childCount; i++)
			{
				RectTransform rect = rectTransform.GetChild(i) as RectTransform;
				if (rect == null || !rect.gameObject.activeInHierarchy) continue;
				m_RectChildren.Add(rect);
			}
		}

		public abstract void CalculateLayoutInputVertical();

		public abstract void SetLayoutHorizontal();
		public abstract void SetLayoutVertical();

		protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
		{
			m_TotalMinSize[axis] = totalMin;
			m_TotalPreferredSize[axis] = totalPreferred;
			m_TotalFlexibleSize[axis] = totalFlexible;
		}

		protected float GetAlignmentOnAxis(int axis)
		{
			if (axis == 0) return ((int)childAlignment % 3) * 0.5f;
			return ((int)childAlignment / 3) * 0.5f;
		}

		protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
		{
			float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
			float availableSpace = rectTransform.rect.size[axis];
			float surplusSpace = availableSpace - requiredSpace;
			float alignmentOnAxis = GetAlignmentOnAxis(axis);
			return (axis == 0 ? padding.left : padding.top) + surplusSpace * alignmentOnAxis;
		}

		/// <summary>Anchors the child to the top-left corner and puts it at pos (from the top-left, y down) with the given size.</summary>
		protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
		{
			// Unity also registers the anchors, position and size as driven properties through a
			// DrivenRectTransformTracker. This stub only writes them.
			if (rect == null) return;
			rect.anchorMin = Vector2.up;
			rect.anchorMax = Vector2.up;
			Vector2 sizeDelta = rect.sizeDelta;
			sizeDelta[axis] = size;
			rect.sizeDelta = sizeDelta;
			Vector2 anchoredPosition = rect.anchoredPosition;
			anchoredPosition[axis] = (axis == 0) ? (pos + size * rect.pivot[axis]) : (-pos - size * (1f - rect.pivot[axis]));
			rect.anchoredPosition = anchoredPosition;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}

		protected override void OnRectTransformDimensionsChange()
		{
			base.OnRectTransformDimensionsChange();
			if (IsActive()) SetDirty();
		}

		protected virtual void OnTransformChildrenChanged()
		{
			SetDirty();
		}

		/// <summary>
		/// Unity's SetDirty defers the mark with a coroutine when it is called during a layout
		/// rebuild. This stub marks at once in every case.
		/// </summary>
		protected void SetDirty()
		{
			if (!IsActive()) return;
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}
	}

	[AddComponentMenu("Layout/Grid Layout Group", 152)]
	public class GridLayoutGroup : LayoutGroup
	{
		public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }
		public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

		[SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
		[SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
		[SerializeField] protected Vector2 m_CellSize = new Vector2(100, 100);
		[SerializeField] protected Vector2 m_Spacing = Vector2.zero;
		/// <summary>
		/// Unity exposes constraint and constraintCount as public properties that mark the layout
		/// dirty. Here they can only be set through serialized data or by subclasses.
		/// </summary>
		[SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
		[SerializeField] protected int m_ConstraintCount = 2;

		protected GridLayoutGroup() { }

		public Corner startCorner { get { return m_StartCorner; } set { m_StartCorner = value; SetDirty(); } }
		public Axis startAxis { get { return m_StartAxis; } set { m_StartAxis = value; SetDirty(); } }
		public Vector2 cellSize { get { return m_CellSize; } set { m_CellSize = value; SetDirty(); } }
		public Vector2 spacing { get { return m_Spacing; } set { m_Spacing = value; SetDirty(); } }

		public override void CalculateLayoutInputHorizontal()
		{
			base.CalculateLayoutInputHorizontal();
			int minColumns, preferredColumns;
			if (m_Constraint == Constraint.FixedColumnCount)
				minColumns = preferredColumns = m_ConstraintCount;
			else if (m_Constraint == Constraint.FixedRowCount)
				minColumns = preferredColumns = Mathf.CeilToInt(rectChildren.Count / (float)m_ConstraintCount - 0.001f);
			else
			{
				minColumns = 1;
				preferredColumns = Mathf.CeilToInt(Mathf.Sqrt(rectChildren.Count));
			}
			SetLayoutInputForAxis(
				padding.horizontal + (cellSize.x + spacing.x) * minColumns - spacing.x,
				padding.horizontal + (cellSize.x + spacing.x) * preferredColumns - spacing.x,
				-1, 0);
		}

		public override void CalculateLayoutInputVertical()
		{
			int minRows;
			if (m_Constraint == Constraint.FixedColumnCount)
				minRows = Mathf.CeilToInt(rectChildren.Count / (float)m_ConstraintCount - 0.001f);
			else if (m_Constraint == Constraint.FixedRowCount)
				minRows = m_ConstraintCount;
			else
			{
				float width = rectTransform.rect.size.x;
				int cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
				minRows = Mathf.CeilToInt(rectChildren.Count / (float)cellCountX);
			}
			float minSpace = padding.vertical + (cellSize.y + spacing.y) * minRows - spacing.y;
			SetLayoutInputForAxis(minSpace, minSpace, -1, 1);
		}

		public override void SetLayoutHorizontal()
		{
			SetCellsAlongAxis(0);
		}

		public override void SetLayoutVertical()
		{
			SetCellsAlongAxis(1);
		}

		private void SetCellsAlongAxis(int axis)
		{
			int count = rectChildren.Count;
			if (count == 0) return;
			float width = rectTransform.rect.size.x;
			float height = rectTransform.rect.size.y;
			int cellCountX = 1;
			int cellCountY = 1;
			if (m_Constraint == Constraint.FixedColumnCount)
			{
				cellCountX = m_ConstraintCount;
				cellCountY = Mathf.CeilToInt(count / (float)cellCountX - 0.001f);
			}
			else if (m_Constraint == Constraint.FixedRowCount)
			{
				cellCountY = m_ConstraintCount;
				cellCountX = Mathf.CeilToInt(count / (float)cellCountY - 0.001f);
			}
			else
			{
				if (cellSize.x + spacing.x <= 0) cellCountX = int.MaxValue;
				else cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
				if (cellSize.y + spacing.y <= 0) cellCountY = int.MaxValue;
				else cellCountY = Mathf.Max(1, Mathf.FloorToInt((height - padding.vertical + spacing.y + 0.001f) / (cellSize.y + spacing.y)));
			}
			int cornerX = (int)startCorner % 2;
			int cornerY = (int)startCorner / 2;
			int cellsPerMainAxis, actualCellCountX, actualCellCountY;
			if (startAxis == Axis.Horizontal)
			{
				cellsPerMainAxis = cellCountX;
				actualCellCountX = Mathf.Clamp(cellCountX, 1, count);
				actualCellCountY = Mathf.Clamp(cellCountY, 1, Mathf.CeilToInt(count / (float)cellsPerMainAxis));
			}
			else
			{
				cellsPerMainAxis = cellCountY;
				actualCellCountY = Mathf.Clamp(cellCountY, 1, count);
				actualCellCountX = Mathf.Clamp(cellCountX, 1, Mathf.CeilToInt(count / (float)cellsPerMainAxis));
			}
			Vector2 requiredSpace = new Vector2(
				actualCellCountX * cellSize.x + (actualCellCountX - 1) * spacing.x,
				actualCellCountY * cellSize.y + (actualCellCountY - 1) * spacing.y);
			Vector2 startOffset = new Vector2(GetStartOffset(0, requiredSpace.x), GetStartOffset(1, requiredSpace.y));
			for (int i = 0; i < count; i++)
			{
				int positionX, positionY;
				if (startAxis == Axis.Horizontal)
				{
					positionX = i % cellsPerMainAxis;
					positionY = i / cellsPerMainAxis;
				}
				else
				{
					positionX = i / cellsPerMainAxis;
					positionY = i % cellsPerMainAxis;
				}
				if (cornerX == 1) positionX = actualCellCountX - 1 - positionX;
				if (cornerY == 1) positionY = actualCellCountY - 1 - positionY;
				if (axis == 0)
					SetChildAlongAxis(rectChildren[i], 0, startOffset.x + (cellSize[0] + spacing[0]) * positionX, cellSize[0]);
				else
					SetChildAlongAxis(rectChildren[i], 1, startOffset.y + (cellSize[1] + spacing[1]) * positionY, cellSize[1]);
			}
		}
	}
}
