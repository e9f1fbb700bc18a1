/*
 * Wraps a Unity ScrollRect that lives on a child named "mask" and scrolls that child's "content"
 * rectangle, scrolling along one axis at a time. During Awake it finds those children, reuses or
 * adds the ScrollRect, and listens to its scroll events. Each scroll event refreshes an optional
 * arrow container and then maps the content offset onto an optional KSlider found by the "Slider_"
 * name. Callers can also place the content by a 0..1 rate or reset it to the origin.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	public class KScrollView : KContainer
	{
		public enum KScrollViewDirection
		{
			horizontal,
			vertical,
		}

		private KScrollViewDirection _direction = KScrollViewDirection.horizontal;
		private ScrollRect _scrollRect;
		private RectTransform _contentTransform;
		private RectTransform _maskTransform;

		private KScrollViewArrow _arrow;

		private RectTransform _sliderRect;
		private KSlider _slider;

		protected override void Awake()
		{
			base.Awake();
			Initialize();
		}

		private void Initialize()
		{
			_maskTransform = KComponentUtility.FuzzySeachChild(gameObject, "mask").GetComponent<RectTransform>();

			GameObject contentGo = KComponentUtility.FuzzySeachChild(_maskTransform.gameObject, "content");
			_contentTransform = contentGo.GetComponent<RectTransform>();

			if (_maskTransform.gameObject.GetComponent<ScrollRect>() != null)
			{
				_scrollRect = _maskTransform.gameObject.GetComponent<ScrollRect>();
			}
			else
			{
				_scrollRect = _maskTransform.gameObject.AddComponent<ScrollRect>();
			}
			// Every scroll event goes to OnInternalValueChanged, which drives both the arrow and
			// the slider.
			_scrollRect.onValueChanged.AddListener(OnInternalValueChanged);
			_scrollRect.content = _contentTransform;
			// This is the distance the content moves per mouse-wheel step.
			_scrollRect.scrollSensitivity = 50f;

			if (GetChild("Container_arrow") != null)
			{
				_arrow = AddChildComponent<KScrollViewArrow>("Container_arrow");
			}

			GameObject sliderGo = KComponentUtility.FuzzySeachChild(gameObject, "Slider_");
			if (sliderGo != null)
			{
				_sliderRect = sliderGo.GetComponent<RectTransform>();
			}
		}

		/// <summary>
		/// Runs on every scroll event. If _slider is still unset, this call only looks up the
		/// KSlider and does not move it, so the slider first follows a scroll on the next event.
		/// Whenever the content fits inside the mask, the slider value is 0.
		/// </summary>
		private void AdjustSlider()
		{
			if (_slider != null)
			{
				if (_contentTransform != null)
				{
					if (_direction == KScrollViewDirection.horizontal)
					{
						if (_contentTransform.sizeDelta.x <= _maskTransform.sizeDelta.x)
						{
							_slider.value = 0f;
						}
						else
						{
							float localPositon = _contentTransform.localPosition.x;
							// In horizontal mode the content scrolls left, so x runs from 0 down
							// to -(content width - mask width). With content 1000 and mask 400,
							// x=-300 gives a slider value of 300/600 = 0.5.
							if (localPositon < -(_contentTransform.sizeDelta.x - _maskTransform.sizeDelta.x))
							{
								localPositon = -(_contentTransform.sizeDelta.x - _maskTransform.sizeDelta.x);
							}
							else if (localPositon > 0)
							{
								localPositon = 0;
							}
							_slider.value = -localPositon / (_contentTransform.sizeDelta.x - _maskTransform.sizeDelta.x);
						}
					}
					else if (_direction == KScrollViewDirection.vertical)
					{
						if (_contentTransform.sizeDelta.y <= _maskTransform.sizeDelta.y)
						{
							_slider.value = 0f;
						}
						else
						{
							// In vertical mode the content moves up, so y is clamped to
							// 0..(content height - mask height). With content 800 and mask 500,
							// y=150 gives 0.5.
							float localPositon = _contentTransform.localPosition.y;
							if (localPositon < 0)
							{
								localPositon = 0;
							}
							else if (_contentTransform.sizeDelta.y - _maskTransform.sizeDelta.y < localPositon)
							{
								localPositon = _contentTransform.sizeDelta.y - _maskTransform.sizeDelta.y;
							}
							_slider.value = localPositon / (_contentTransform.sizeDelta.y - _maskTransform.sizeDelta.y);
						}
					}
				}
			}
			else
			{
				if (_sliderRect != null)
				{
					_slider = _sliderRect.GetComponent<KSlider>();
				}
			}
		}

		private void OnInternalValueChanged(Vector2 position)
		{
			if (_arrow != null)
			{
				_arrow.Refresh(position, Direction);
			}
			AdjustSlider();
		}

		#region interface

		public KScrollViewDirection Direction
		{
			get
			{
				return _direction;
			}
			set
			{
				_direction = value;
				// Only the chosen axis stays scrollable. This uses the ScrollRect created in
				// Awake, so it must not be set before Awake has run.
				ScrollRect.horizontal = _direction == KScrollViewDirection.horizontal ? true : false;
				ScrollRect.vertical = _direction == KScrollViewDirection.vertical ? true : false;
			}
		}

		public ScrollRect ScrollRect
		{
			get
			{
				return _scrollRect;
			}
		}

		public void ResetContentPosition()
		{
			// The Vector2 converts to a Vector3 with z = 0, so the content's z is also reset.
			_contentTransform.localPosition = Vector2.zero;
		}

		public void AdjustContentPosition(float rate)
		{
			// A rate outside 0..1 is ignored.
			if (0f <= rate && rate <= 1f)
			{
				if (_direction == KScrollViewDirection.horizontal)
				{
					float maskWidth = _maskTransform.sizeDelta.x;
					float contentWidth = _scrollRect.content.sizeDelta.x;
					float offsetX = contentWidth - maskWidth > 0 ? contentWidth - maskWidth : 0;
					// This mirrors the horizontal slider mapping. With content 1000, mask 400 and
					// rate 0.25, x becomes -150. If the content is narrower than the mask, the
					// offset is 0 and x becomes 0.
					_scrollRect.content.localPosition = new Vector3(-offsetX * rate, _scrollRect.content.localPosition.y, _scrollRect.content.localPosition.z);
				}
				else if (_direction == KScrollViewDirection.vertical)
				{
					float maskHeight = _maskTransform.sizeDelta.y;
					float contentHeight = _scrollRect.content.sizeDelta.y;
					float offsetY = contentHeight - maskHeight > 0 ? contentHeight - maskHeight : 0;
					_scrollRect.content.localPosition = new Vector3(_scrollRect.content.localPosition.x, offsetY * rate, _scrollRect.content.localPosition.z);
				}
			}
		}
		#endregion
	}
}
