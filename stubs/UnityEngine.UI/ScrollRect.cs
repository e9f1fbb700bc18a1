// Stand-in for Unity's UnityEngine.UI.ScrollRect (engine not available here): content bounds against the
// viewport; normalizedPosition moves the content; OnBeginDrag/OnDrag/OnEndDrag and OnScroll move it with
// the pointer (Clamped/Elastic/Unrestricted); LateUpdate applies inertia and the elastic pull-back, keeps
// the scrollbars in step and raises onValueChanged when the position changed.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>
	/// Unlike Unity's ScrollRect, this stub implements none of the layout or canvas-rebuild
	/// interfaces. It never forces a layout rebuild before reading bounds in OnScroll, LateUpdate
	/// or SetNormalizedPosition.
	/// </summary>
	[AddComponentMenu("UI/Scroll Rect", 37)]
	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
	{
		public enum MovementType
		{
			Unrestricted,
			Elastic,
			Clamped
		}

		[Serializable]
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		[SerializeField] private RectTransform m_Content;
		[SerializeField] private bool m_Horizontal = true;
		[SerializeField] private bool m_Vertical = true;
		/// <summary>
		/// Unity exposes movementType, elasticity, inertia, decelerationRate, viewport, the two
		/// scrollbars and velocity as public properties, along with a StopMovement method. This
		/// stub has none of them, so these fields keep their serialized values.
		/// </summary>
		[SerializeField] private MovementType m_MovementType = MovementType.Elastic;
		[SerializeField] private float m_Elasticity = 0.1f;
		[SerializeField] private bool m_Inertia = true;
		[SerializeField] private float m_DecelerationRate = 0.135f;
		[SerializeField] private float m_ScrollSensitivity = 1.0f;
		[SerializeField] private RectTransform m_Viewport;
		/// <summary>
		/// Unity also has per-scrollbar visibility modes (permanent, auto-hide, auto-hide and
		/// expand viewport) and spacing. This stub has no such settings and never shows or hides
		/// the scrollbars. It only sets their size and value in UpdateScrollbars.
		/// </summary>
		[SerializeField] private Scrollbar m_HorizontalScrollbar;
		[SerializeField] private Scrollbar m_VerticalScrollbar;
		[SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

		private Vector2 m_PointerStartLocalCursor = Vector2.zero;
		private Vector2 m_ContentStartPosition = Vector2.zero;
		private Bounds m_ContentBounds;
		private Bounds m_ViewBounds;
		private Vector2 m_Velocity;
		private bool m_Dragging;
		private Vector2 m_PrevPosition = Vector2.zero;
		private Bounds m_PrevContentBounds;
		private Bounds m_PrevViewBounds;
		private RectTransform m_Rect;

		protected ScrollRect() { }

		public RectTransform content { get { return m_Content; } set { m_Content = value; } }
		public bool horizontal { get { return m_Horizontal; } set { m_Horizontal = value; } }
		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }
		public float scrollSensitivity { get { return m_ScrollSensitivity; } set { m_ScrollSensitivity = value; } }

		public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		protected RectTransform viewRect
		{
			get
			{
				if (m_Viewport != null) return m_Viewport;
				if (m_Rect == null) m_Rect = (RectTransform)transform;
				return m_Rect;
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (m_HorizontalScrollbar) m_HorizontalScrollbar.onValueChanged.AddListener(SetHorizontalNormalizedPosition);
			if (m_VerticalScrollbar) m_VerticalScrollbar.onValueChanged.AddListener(SetVerticalNormalizedPosition);
		}

		protected override void OnDisable()
		{
			if (m_HorizontalScrollbar) m_HorizontalScrollbar.onValueChanged.RemoveListener(SetHorizontalNormalizedPosition);
			if (m_VerticalScrollbar) m_VerticalScrollbar.onValueChanged.RemoveListener(SetVerticalNormalizedPosition);
			m_Velocity = Vector2.zero;
			m_Dragging = false;
			base.OnDisable();
		}

		public override bool IsActive()
		{
			return base.IsActive() && m_Content != null;
		}

		public virtual void OnScroll(PointerEventData data)
		{
			if (!IsActive()) return;
			UpdateBounds();
			Vector2 delta = data.scrollDelta;
			delta.y *= -1;
			if (vertical && !horizontal)
			{
				if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y)) delta.y = delta.x;
				delta.x = 0;
			}
			if (horizontal && !vertical)
			{
				if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x)) delta.x = delta.y;
				delta.y = 0;
			}
			Vector2 position = m_Content.anchoredPosition;
			position += delta * m_ScrollSensitivity;
			if (m_MovementType == MovementType.Clamped)
				position += CalculateOffset(position - m_Content.anchoredPosition);
			SetContentAnchoredPosition(position);
			UpdateBounds();
		}

		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			m_Velocity = Vector2.zero;
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			if (!IsActive()) return;
			UpdateBounds();
			m_PointerStartLocalCursor = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
			m_ContentStartPosition = m_Content.anchoredPosition;
			m_Dragging = true;
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			m_Dragging = false;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			if (!IsActive()) return;
			Vector2 localCursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor))
				return;
			UpdateBounds();
			Vector2 pointerDelta = localCursor - m_PointerStartLocalCursor;
			Vector2 position = m_ContentStartPosition + pointerDelta;
			Vector2 offset = CalculateOffset(position - m_Content.anchoredPosition);
			position += offset;
			if (m_MovementType == MovementType.Elastic)
			{
				if (offset.x != 0) position.x = position.x - RubberDelta(offset.x, m_ViewBounds.size.x);
				if (offset.y != 0) position.y = position.y - RubberDelta(offset.y, m_ViewBounds.size.y);
			}
			SetContentAnchoredPosition(position);
		}

		protected virtual void SetContentAnchoredPosition(Vector2 position)
		{
			if (!m_Horizontal) position.x = m_Content.anchoredPosition.x;
			if (!m_Vertical) position.y = m_Content.anchoredPosition.y;
			if (position != m_Content.anchoredPosition)
			{
				m_Content.anchoredPosition = position;
				UpdateBounds();
			}
		}

		protected virtual void LateUpdate()
		{
			if (!m_Content) return;
			UpdateBounds();
			float deltaTime = Time.unscaledDeltaTime;
			Vector2 offset = CalculateOffset(Vector2.zero);
			if (!m_Dragging && (offset != Vector2.zero || m_Velocity != Vector2.zero) && deltaTime > 0)
			{
				Vector2 position = m_Content.anchoredPosition;
				for (int axis = 0; axis < 2; axis++)
				{
					if (m_MovementType == MovementType.Elastic && offset[axis] != 0)
					{
						float speed = m_Velocity[axis];
						position[axis] = SmoothDamp(m_Content.anchoredPosition[axis], m_Content.anchoredPosition[axis] + offset[axis], ref speed, m_Elasticity, deltaTime);
						if (Mathf.Abs(speed) < 1) speed = 0;
						m_Velocity[axis] = speed;
					}
					else if (m_Inertia)
					{
						m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
						if (Mathf.Abs(m_Velocity[axis]) < 1) m_Velocity[axis] = 0;
						position[axis] += m_Velocity[axis] * deltaTime;
					}
					else
						m_Velocity[axis] = 0;
				}
				if (m_MovementType == MovementType.Clamped)
				{
					offset = CalculateOffset(position - m_Content.anchoredPosition);
					position += offset;
				}
				SetContentAnchoredPosition(position);
			}
			if (m_Dragging && m_Inertia && deltaTime > 0)
			{
				Vector2 newVelocity = (m_Content.anchoredPosition - m_PrevPosition) / deltaTime;
				m_Velocity = Vector2.Lerp(m_Velocity, newVelocity, deltaTime * 10);
			}
			if (m_ViewBounds != m_PrevViewBounds || m_ContentBounds != m_PrevContentBounds || m_Content.anchoredPosition != m_PrevPosition)
			{
				UpdateScrollbars(offset);
				m_OnValueChanged.Invoke(normalizedPosition);
				UpdatePrevData();
			}
		}

		private static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float deltaTime)
		{
			smoothTime = Mathf.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if ((target - current > 0f) == (output > target))
			{
				output = target;
				currentVelocity = (output - target) / deltaTime;
			}
			return output;
		}

		private void UpdatePrevData()
		{
			m_PrevPosition = m_Content == null ? Vector2.zero : m_Content.anchoredPosition;
			m_PrevViewBounds = m_ViewBounds;
			m_PrevContentBounds = m_ContentBounds;
		}

		private void UpdateScrollbars(Vector2 offset)
		{
			if (m_HorizontalScrollbar)
			{
				if (m_ContentBounds.size.x > 0)
					m_HorizontalScrollbar.size = Mathf.Clamp01((m_ViewBounds.size.x - Mathf.Abs(offset.x)) / m_ContentBounds.size.x);
				else
					m_HorizontalScrollbar.size = 1;
				m_HorizontalScrollbar.value = horizontalNormalizedPosition;
			}
			if (m_VerticalScrollbar)
			{
				if (m_ContentBounds.size.y > 0)
					m_VerticalScrollbar.size = Mathf.Clamp01((m_ViewBounds.size.y - Mathf.Abs(offset.y)) / m_ContentBounds.size.y);
				else
					m_VerticalScrollbar.size = 1;
				m_VerticalScrollbar.value = verticalNormalizedPosition;
			}
		}

		public Vector2 normalizedPosition
		{
			get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
			set
			{
				SetNormalizedPosition(value.x, 0);
				SetNormalizedPosition(value.y, 1);
			}
		}

		public float horizontalNormalizedPosition
		{
			get
			{
				UpdateBounds();
				if (m_ContentBounds.size.x <= m_ViewBounds.size.x)
					return (m_ViewBounds.min.x > m_ContentBounds.min.x) ? 1 : 0;
				return (m_ViewBounds.min.x - m_ContentBounds.min.x) / (m_ContentBounds.size.x - m_ViewBounds.size.x);
			}
			set { SetNormalizedPosition(value, 0); }
		}

		public float verticalNormalizedPosition
		{
			get
			{
				UpdateBounds();
				if (m_ContentBounds.size.y <= m_ViewBounds.size.y)
					return (m_ViewBounds.min.y > m_ContentBounds.min.y) ? 1 : 0;
				return (m_ViewBounds.min.y - m_ContentBounds.min.y) / (m_ContentBounds.size.y - m_ViewBounds.size.y);
			}
			set { SetNormalizedPosition(value, 1); }
		}

		private void SetHorizontalNormalizedPosition(float value) { SetNormalizedPosition(value, 0); }
		private void SetVerticalNormalizedPosition(float value) { SetNormalizedPosition(value, 1); }

		private void SetNormalizedPosition(float value, int axis)
		{
			if (m_Content == null) return;
			UpdateBounds();
			float hiddenLength = m_ContentBounds.size[axis] - m_ViewBounds.size[axis];
			float contentBoundsMinPosition = m_ViewBounds.min[axis] - value * hiddenLength;
			float newLocalPosition = m_Content.localPosition[axis] + contentBoundsMinPosition - m_ContentBounds.min[axis];
			Vector3 localPosition = m_Content.localPosition;
			if (Mathf.Abs(localPosition[axis] - newLocalPosition) > 0.01f)
			{
				localPosition[axis] = newLocalPosition;
				m_Content.localPosition = localPosition;
				m_Velocity[axis] = 0;
				UpdateBounds();
			}
		}

		private static float RubberDelta(float overStretching, float viewSize)
		{
			return (1 - (1 / ((Mathf.Abs(overStretching) * 0.55f / viewSize) + 1))) * viewSize * Mathf.Sign(overStretching);
		}

		/// <summary>
		/// Unity's ScrollRect only marks itself dirty for a layout rebuild here. This stub
		/// recomputes the bounds at once instead.
		/// </summary>
		protected override void OnRectTransformDimensionsChange()
		{
			UpdateBounds();
		}

		private void UpdateBounds()
		{
			Rect vr = viewRect.rect;
			m_ViewBounds = new Bounds(new Vector3(vr.center.x, vr.center.y, 0f), new Vector3(vr.size.x, vr.size.y, 0f));
			m_ContentBounds = GetBounds();
			if (m_Content == null) return;
			Vector3 contentSize = m_ContentBounds.size;
			Vector3 contentPos = m_ContentBounds.center;
			Vector3 excess = m_ViewBounds.size - contentSize;
			if (excess.x > 0)
			{
				contentPos.x -= excess.x * (m_Content.pivot.x - 0.5f);
				contentSize.x = m_ViewBounds.size.x;
			}
			if (excess.y > 0)
			{
				contentPos.y -= excess.y * (m_Content.pivot.y - 0.5f);
				contentSize.y = m_ViewBounds.size.y;
			}
			m_ContentBounds.size = contentSize;
			m_ContentBounds.center = contentPos;
		}

		private readonly Vector3[] m_Corners = new Vector3[4];

		private Bounds GetBounds()
		{
			if (m_Content == null) return new Bounds();
			Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
			m_Content.GetWorldCorners(m_Corners);
			RectTransform view = viewRect;
			for (int j = 0; j < 4; j++)
			{
				Vector3 v = view.InverseTransformPoint(m_Corners[j]);
				vMin = Vector3.Min(v, vMin);
				vMax = Vector3.Max(v, vMax);
			}
			Bounds bounds = new Bounds(vMin, Vector3.zero);
			bounds.Encapsulate(vMax);
			return bounds;
		}

		private Vector2 CalculateOffset(Vector2 delta)
		{
			Vector2 offset = Vector2.zero;
			if (m_MovementType == MovementType.Unrestricted) return offset;
			Vector2 min = m_ContentBounds.min;
			Vector2 max = m_ContentBounds.max;
			if (m_Horizontal)
			{
				min.x += delta.x;
				max.x += delta.x;
				if (min.x > m_ViewBounds.min.x)
					offset.x = m_ViewBounds.min.x - min.x;
				else if (max.x < m_ViewBounds.max.x)
					offset.x = m_ViewBounds.max.x - max.x;
			}
			if (m_Vertical)
			{
				min.y += delta.y;
				max.y += delta.y;
				if (max.y < m_ViewBounds.max.y)
					offset.y = m_ViewBounds.max.y - max.y;
				else if (min.y > m_ViewBounds.min.y)
					offset.y = m_ViewBounds.min.y - min.y;
			}
			return offset;
		}
	}
}
