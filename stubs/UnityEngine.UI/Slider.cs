// Stand-in for Unity's UnityEngine.UI.Slider and Scrollbar (engine not available here): value kept in
// range (whole numbers if asked), onValueChanged on a change, the fill/handle rects' anchors moved to
// the normalized value, and pointer down/drag setting the value from the pointer position.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Slider", 33)]
	[RequireComponent(typeof(RectTransform))]
	public class Slider : Selectable, IDragHandler, IInitializePotentialDragHandler
	{
		public enum Direction
		{
			LeftToRight,
			RightToLeft,
			BottomToTop,
			TopToBottom
		}

		[Serializable]
		public class SliderEvent : UnityEvent<float> { }

		private enum Axis { Horizontal = 0, Vertical = 1 }

		[SerializeField] private RectTransform m_FillRect;
		[SerializeField] private RectTransform m_HandleRect;
		[SerializeField] private Direction m_Direction = Direction.LeftToRight;
		[SerializeField] private float m_MinValue = 0;
		[SerializeField] private float m_MaxValue = 1;
		[SerializeField] private bool m_WholeNumbers = false;
		[SerializeField] protected float m_Value;
		[SerializeField] private SliderEvent m_OnValueChanged = new SliderEvent();

		private Image m_FillImage;
		private RectTransform m_FillContainerRect;
		private RectTransform m_HandleContainerRect;
		private Vector2 m_Offset = Vector2.zero;

		protected Slider() { }

		public RectTransform fillRect
		{
			get { return m_FillRect; }
			set { if (m_FillRect != value) { m_FillRect = value; UpdateCachedReferences(); UpdateVisuals(); } }
		}

		public RectTransform handleRect
		{
			get { return m_HandleRect; }
			set { if (m_HandleRect != value) { m_HandleRect = value; UpdateCachedReferences(); UpdateVisuals(); } }
		}

		public Direction direction
		{
			get { return m_Direction; }
			set { if (m_Direction != value) { m_Direction = value; UpdateVisuals(); } }
		}

		public float minValue
		{
			get { return m_MinValue; }
			set { if (m_MinValue != value) { m_MinValue = value; Set(m_Value); UpdateVisuals(); } }
		}

		public float maxValue
		{
			get { return m_MaxValue; }
			set { if (m_MaxValue != value) { m_MaxValue = value; Set(m_Value); UpdateVisuals(); } }
		}

		public bool wholeNumbers
		{
			get { return m_WholeNumbers; }
			set { if (m_WholeNumbers != value) { m_WholeNumbers = value; Set(m_Value); UpdateVisuals(); } }
		}

		public virtual float value
		{
			get
			{
				if (wholeNumbers) return Mathf.Round(m_Value);
				return m_Value;
			}
			set { Set(value); }
		}

		public float normalizedValue
		{
			get
			{
				if (Mathf.Approximately(minValue, maxValue)) return 0;
				return Mathf.InverseLerp(minValue, maxValue, value);
			}
			set { this.value = Mathf.Lerp(minValue, maxValue, value); }
		}

		public SliderEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			UpdateCachedReferences();
			Set(m_Value, false);
			UpdateVisuals();
		}

		private void UpdateCachedReferences()
		{
			if (m_FillRect != null)
			{
				m_FillImage = m_FillRect.GetComponent<Image>();
				m_FillContainerRect = m_FillRect.parent as RectTransform;
			}
			else
			{
				m_FillContainerRect = null;
				m_FillImage = null;
			}
			m_HandleContainerRect = m_HandleRect != null ? m_HandleRect.parent as RectTransform : null;
		}

		private float ClampValue(float input)
		{
			float newValue = Mathf.Clamp(input, minValue, maxValue);
			if (wholeNumbers) newValue = Mathf.Round(newValue);
			return newValue;
		}

		private void Set(float input)
		{
			Set(input, true);
		}

		protected virtual void Set(float input, bool sendCallback)
		{
			float newValue = ClampValue(input);
			if (m_Value == newValue) return;
			m_Value = newValue;
			UpdateVisuals();
			if (sendCallback)
				m_OnValueChanged.Invoke(newValue);
		}

		protected override void OnRectTransformDimensionsChange()
		{
			base.OnRectTransformDimensionsChange();
			if (!IsActive()) return;
			UpdateVisuals();
		}

		private Axis axis
		{
			get { return (m_Direction == Direction.LeftToRight || m_Direction == Direction.RightToLeft) ? Axis.Horizontal : Axis.Vertical; }
		}

		private bool reverseValue
		{
			get { return m_Direction == Direction.RightToLeft || m_Direction == Direction.TopToBottom; }
		}

		private void UpdateVisuals()
		{
			if (m_FillContainerRect != null && m_FillRect != null)
			{
				Vector2 anchorMin = Vector2.zero;
				Vector2 anchorMax = Vector2.one;
				if (m_FillImage != null && m_FillImage.type == Image.Type.Filled)
					m_FillImage.fillAmount = normalizedValue;
				else
				{
					if (reverseValue)
						anchorMin[(int)axis] = 1 - normalizedValue;
					else
						anchorMax[(int)axis] = normalizedValue;
				}
				m_FillRect.anchorMin = anchorMin;
				m_FillRect.anchorMax = anchorMax;
			}
			if (m_HandleContainerRect != null && m_HandleRect != null)
			{
				Vector2 anchorMin = Vector2.zero;
				Vector2 anchorMax = Vector2.one;
				anchorMin[(int)axis] = anchorMax[(int)axis] = (reverseValue ? (1 - normalizedValue) : normalizedValue);
				m_HandleRect.anchorMin = anchorMin;
				m_HandleRect.anchorMax = anchorMax;
			}
		}

		private void UpdateDrag(PointerEventData eventData, Camera cam)
		{
			RectTransform clickRect = m_HandleContainerRect != null ? m_HandleContainerRect : m_FillContainerRect;
			if (clickRect != null && clickRect.rect.size[(int)axis] > 0)
			{
				Vector2 localCursor;
				if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(clickRect, eventData.position, cam, out localCursor))
					return;
				localCursor -= clickRect.rect.position;
				float val = Mathf.Clamp01((localCursor - m_Offset)[(int)axis] / clickRect.rect.size[(int)axis]);
				normalizedValue = reverseValue ? 1f - val : val;
			}
		}

		private bool MayDrag(PointerEventData eventData)
		{
			return IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left;
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			base.OnPointerDown(eventData);
			m_Offset = Vector2.zero;
			if (m_HandleContainerRect != null && RectTransformUtility.RectangleContainsScreenPoint(m_HandleRect, eventData.position, eventData.enterEventCamera))
			{
				Vector2 localMousePos;
				if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_HandleRect, eventData.position, eventData.pressEventCamera, out localMousePos))
					m_Offset = localMousePos;
			}
			else
				UpdateDrag(eventData, eventData.pressEventCamera);
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			UpdateDrag(eventData, eventData.pressEventCamera);
		}

		/// <summary>
		/// Empty in this stub. Unity's sets eventData.useDragThreshold to false, so a drag on the
		/// slider starts at once, without the EventSystem drag threshold.
		/// </summary>
		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
		}
	}

	[AddComponentMenu("UI/Scrollbar", 34)]
	[RequireComponent(typeof(RectTransform))]
	public class Scrollbar : Selectable, IBeginDragHandler, IDragHandler, IInitializePotentialDragHandler
	{
		public enum Direction
		{
			LeftToRight,
			RightToLeft,
			BottomToTop,
			TopToBottom
		}

		[Serializable]
		public class ScrollEvent : UnityEvent<float> { }

		private enum Axis { Horizontal = 0, Vertical = 1 }

		[SerializeField] private RectTransform m_HandleRect;
		[SerializeField] private Direction m_Direction = Direction.LeftToRight;
		[Range(0f, 1f)] [SerializeField] private float m_Value;
		[Range(0f, 1f)] [SerializeField] private float m_Size = 0.2f;
		[Range(0, 11)] [SerializeField] private int m_NumberOfSteps = 0;
		[SerializeField] private ScrollEvent m_OnValueChanged = new ScrollEvent();

		private RectTransform m_ContainerRect;
		private Vector2 m_Offset = Vector2.zero;

		protected Scrollbar() { }

		public float value
		{
			get
			{
				float val = m_Value;
				if (m_NumberOfSteps > 1)
					val = Mathf.Round(val * (m_NumberOfSteps - 1)) / (m_NumberOfSteps - 1);
				return val;
			}
			set { Set(value); }
		}

		public float size
		{
			get { return m_Size; }
			set { float v = Mathf.Clamp01(value); if (m_Size != v) { m_Size = v; UpdateVisuals(); } }
		}

		public ScrollEvent onValueChanged
		{
			get { return m_OnValueChanged; }
			set { m_OnValueChanged = value; }
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			UpdateCachedReferences();
			Set(m_Value, false);
			UpdateVisuals();
		}

		private void UpdateCachedReferences()
		{
			m_ContainerRect = m_HandleRect != null ? m_HandleRect.parent as RectTransform : null;
		}

		private void Set(float input)
		{
			Set(input, true);
		}

		private void Set(float input, bool sendCallback)
		{
			float currentValue = m_Value;
			m_Value = Mathf.Clamp01(input);
			if (currentValue == value) return;
			UpdateVisuals();
			if (sendCallback)
				m_OnValueChanged.Invoke(value);
		}

		protected override void OnRectTransformDimensionsChange()
		{
			base.OnRectTransformDimensionsChange();
			if (!IsActive()) return;
			UpdateVisuals();
		}

		private Axis axis
		{
			get { return (m_Direction == Direction.LeftToRight || m_Direction == Direction.RightToLeft) ? Axis.Horizontal : Axis.Vertical; }
		}

		private bool reverseValue
		{
			get { return m_Direction == Direction.RightToLeft || m_Direction == Direction.TopToBottom; }
		}

		private void UpdateVisuals()
		{
			if (m_ContainerRect == null || m_HandleRect == null) return;
			Vector2 anchorMin = Vector2.zero;
			Vector2 anchorMax = Vector2.one;
			float movement = value * (1 - size);
			if (reverseValue)
			{
				anchorMin[(int)axis] = 1 - movement - size;
				anchorMax[(int)axis] = 1 - movement;
			}
			else
			{
				anchorMin[(int)axis] = movement;
				anchorMax[(int)axis] = movement + size;
			}
			m_HandleRect.anchorMin = anchorMin;
			m_HandleRect.anchorMax = anchorMax;
		}

		private void UpdateDrag(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left || m_ContainerRect == null) return;
			Vector2 localCursor;
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(m_ContainerRect, eventData.position, eventData.pressEventCamera, out localCursor))
				return;
			Vector2 handleCenterRelativeToContainerCorner = localCursor - m_Offset - m_ContainerRect.rect.position;
			Vector2 handleCorner = handleCenterRelativeToContainerCorner - (m_HandleRect.rect.size - m_HandleRect.sizeDelta) * 0.5f;
			float parentSize = axis == Axis.Horizontal ? m_ContainerRect.rect.width : m_ContainerRect.rect.height;
			float remainingSize = parentSize * (1 - size);
			if (remainingSize <= 0) return;
			switch (m_Direction)
			{
				case Direction.LeftToRight: Set(handleCorner.x / remainingSize); break;
				case Direction.RightToLeft: Set(1f - (handleCorner.x / remainingSize)); break;
				case Direction.BottomToTop: Set(handleCorner.y / remainingSize); break;
				case Direction.TopToBottom: Set(1f - (handleCorner.y / remainingSize)); break;
			}
		}

		private bool MayDrag(PointerEventData eventData)
		{
			return IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left;
		}

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData) || m_ContainerRect == null) return;
			m_Offset = Vector2.zero;
			if (RectTransformUtility.RectangleContainsScreenPoint(m_HandleRect, eventData.position, eventData.enterEventCamera))
			{
				Vector2 localMousePos;
				if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_HandleRect, eventData.position, eventData.pressEventCamera, out localMousePos))
					m_Offset = localMousePos - m_HandleRect.rect.center;
			}
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			if (m_ContainerRect != null) UpdateDrag(eventData);
		}

		/// <summary>
		/// Empty in this stub. Unity's sets eventData.useDragThreshold to false, so a drag on the
		/// scrollbar starts without the drag threshold.
		/// </summary>
		public virtual void OnInitializePotentialDrag(PointerEventData eventData)
		{
		}
	}
}
