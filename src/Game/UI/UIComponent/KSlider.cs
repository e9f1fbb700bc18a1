/*
 * Extends Unity's Slider and draws its own fill and handle. It finds children by the "_fill" and
 * "_handle" names. The fill is a StateImage scaled along the slider axis. The handle is placed by
 * linear interpolation between a start and an end position measured once in Start. Base value
 * changes are forwarded to a KComponentEvent before both visuals are refreshed. Selection-state
 * visuals go to StateChangeableFacade instead of Unity's built-in transitions.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	public class KSlider : Slider, IKContainer
	{
		private RectTransform rectTransform;

		private StateImage fillImage;

		/// <summary>
		/// These are the handle's local positions at value 0 (measured) and at the far end
		/// (computed in Initialize).
		/// </summary>
		private Vector3 handleLocalPosition0;
		private Vector3 handleLocalPosition1;

		private KComponentEvent<KSlider, float> _onValueChanged;
		/// <summary>
		/// This hides Slider.onValueChanged. Code holding a KSlider reference gets this
		/// KComponentEvent, while the internal listener is attached through base.onValueChanged.
		/// </summary>
		public KComponentEvent<KSlider, float> onValueChanged { get { return KComponentEvent<KSlider, float>.GetEvent(ref _onValueChanged); } }

		protected override void Awake()
		{
			base.Awake();
			base.transition = Selectable.Transition.None;
		}

		protected override void Start()
		{
			base.Start();
			// Initialize runs before the listener is attached. Its value = 0 reset therefore does
			// not reach onInternalValueChanged, which is why it refreshes the fill directly.
			Initialize();

			AddInternalEventListener();
		}

		private void Initialize()
		{
			rectTransform = gameObject.GetComponent<RectTransform>();

			GameObject fillGo = KComponentUtility.FuzzySeachChild(gameObject, "_fill");
			if (fillGo != null)
			{
				fillRect = fillGo.GetComponent<RectTransform>();
				fillImage = fillGo.GetComponent<StateImage>();
				if (fillImage == null)
				{
					fillImage = fillGo.AddComponent<StateImage>();
				}

				value = 0;
				RefreshFillImage(value);
			}

			GameObject handleGo = KComponentUtility.FuzzySeachChild(gameObject, "_handle");
			if (handleGo != null)
			{
				handleRect = handleGo.GetComponent<RectTransform>();

				// The handle takes the slider's anchors and pivot so that both rectangles share a
				// coordinate frame for the position maths below.
				handleRect.anchorMin = rectTransform.anchorMin;
				handleRect.anchorMax = rectTransform.anchorMax;
				handleRect.pivot = rectTransform.pivot;

				handleLocalPosition0 = new Vector3(handleRect.localPosition.x, handleRect.localPosition.y, handleRect.localPosition.z);
				if (direction == Direction.LeftToRight)
				{
					// The far position is found from the handle's left edge. Example: slider width
					// 200, handle width 20, pivot 0.5, starting x 10. The left edge is 10 - 10 =
					// 0, and the end x is 200 - 0 - 10 = 190.
					float _leftPosition = handleLocalPosition0.x - handleRect.pivot.x * handleRect.sizeDelta.x;
					float _rightPosition = rectTransform.sizeDelta.x - _leftPosition - (1 - handleRect.pivot.x) * handleRect.sizeDelta.x;
					handleLocalPosition1 = new Vector3(_rightPosition, handleLocalPosition0.y, handleLocalPosition0.z);
				}
				else if (direction == Direction.RightToLeft)
				{
					float _rightPosition = rectTransform.sizeDelta.x - handleLocalPosition0.x + (1 - handleRect.pivot.x) * handleRect.sizeDelta.x;
					float _leftPosition = _rightPosition + handleRect.pivot.x * handleRect.sizeDelta.x;
					handleLocalPosition1 = new Vector3(_leftPosition, handleLocalPosition0.y, handleLocalPosition0.z);
				}
				else if (direction == Direction.TopToBottom)
				{
					// This is the vertical counterpart. The top edge is derived from the start y
					// and the handle height, and the end y is placed one slider height below it.
					float absoluteTop = -(handleLocalPosition0.y + (1 - handleRect.pivot.y) * handleRect.sizeDelta.y);
					float absoluteBottom = -rectTransform.sizeDelta.y + absoluteTop + handleRect.pivot.y * handleRect.sizeDelta.y;
					handleLocalPosition1 = new Vector3(handleLocalPosition0.x, absoluteBottom, handleLocalPosition0.z);
				}
				else if (direction == Direction.BottomToTop)
				{
					float absoluteBottom = rectTransform.sizeDelta.y + handleLocalPosition0.y - handleRect.pivot.y * handleRect.sizeDelta.y;
					float absoluteTop = -absoluteBottom - (1 - handleRect.pivot.y) * handleRect.sizeDelta.y;
					handleLocalPosition1 = new Vector3(handleLocalPosition0.x, absoluteTop, handleLocalPosition0.z);
				}
			}
		}

		private void AddInternalEventListener()
		{
			base.onValueChanged.AddListener(onInternalValueChanged);
		}

		private void onInternalValueChanged(float value)
		{
			// Subscribers are notified before the fill and handle are updated.
			KComponentEvent<KSlider, float>.InvokeEvent(_onValueChanged, this, value);

			RefreshFillImage(value);
			RefreshHandleRect(value);
		}

		internal void RefreshFillImage(float value)
		{
			// Values outside 0..1 leave the fill untouched. Only the scale along the slider's axis
			// changes, and Align re-positions the StateImage afterwards.
			if (fillImage != null && 0f <= value && value <= 1f)
			{
				if (direction == Direction.LeftToRight || direction == Direction.RightToLeft)
				{
					fillImage.Scale = new Vector2(value, 1);
				}
				else if (direction == Direction.TopToBottom || direction == Direction.BottomToTop)
				{
					fillImage.Scale = new Vector2(1, value);
				}

				fillImage.Align();
			}
		}

		/// <summary>
		/// Anchors and pivot are re-copied here so that localPosition keeps matching the frame used
		/// in Initialize.
		/// </summary>
		internal void RefreshHandleRect(float value)
		{
			if (handleRect != null && 0f <= value && value <= 1f)
			{
				handleRect.anchorMin = rectTransform.anchorMin;
				handleRect.anchorMax = rectTransform.anchorMax;
				handleRect.pivot = rectTransform.pivot;

				if (direction == Direction.LeftToRight || direction == Direction.RightToLeft)
				{
					// This interpolates linearly from the start to the end position. With the
					// 10→190 example, value 0.5 and maxValue 1, the offset is 90, giving x = 100.
					float singleDelteX = value * (handleLocalPosition1.x - handleLocalPosition0.x) / maxValue;
					handleRect.localPosition = Vector3.right * (handleLocalPosition0.x + singleDelteX) + Vector3.up * handleRect.localPosition.y + Vector3.forward * handleRect.localPosition.z;
				}
				else if (direction == Direction.TopToBottom || direction == Direction.BottomToTop)
				{
					float singleDelteY = value * (handleLocalPosition1.y - handleLocalPosition0.y) / maxValue;
					handleRect.localPosition = Vector3.right * handleRect.localPosition.x + Vector3.up * (handleLocalPosition0.y + singleDelteY) + Vector3.forward * handleRect.localPosition.z;
				}
			}
		}

		#region state
		/// <summary>
		/// All selection states (normal, highlighted, pressed, and so on) are passed as ints to
		/// StateChangeableFacade.
		/// </summary>
		protected override void DoStateTransition(SelectionState state, bool instant)
		{
			StateChangeableFacade.DoStateTransition(this, (int)state, instant);
		}
		#endregion

		#region interface
		public GameObject GetChild(string path)
		{
			return KComponentUtility.GetChild(gameObject, path);
		}

		public T GetChildComponent<T>(string path) where T : Component
		{
			return KComponentUtility.GetChildComponent<T>(gameObject, path);
		}

		public T AddChildComponent<T>(string path) where T : Component
		{
			return KComponentUtility.AddChildComponent<T>(gameObject, path);
		}

		public bool Visible
		{
			get
			{
				return gameObject.activeSelf;
			}
			set
			{
				gameObject.SetActive(value);
			}
		}
		#endregion
	}
}
