using System.Collections;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
	/// <summary>
	/// Pages a content strip ("content" under the "mask" child) one mask-size page at a time, by
	/// dragging or by ChangePage, and keeps its arrows ("Container_arrow") and page index
	/// ("Container_index") in step.
	/// </summary>
	public class KScrollPage : KContainer, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public enum KScrollPageDirection
		{
			LeftToRight,
			UpToDown,
		}

		public const string CHILD_ARROW = "Container_arrow";
		public const string CHILD_INDEX = "Container_index";

		/// <summary>
		/// Share of a page a drag must pass to turn the page; shorter drags spring back.
		/// </summary>
		private const float DRAG_THRESHOLD = 0.2f;
		/// <summary>
		/// Each frame the content closes this share per second of the distance to its page, and
		/// snaps once within SNAP_DISTANCE.
		/// </summary>
		private const float MOVE_SPEED = 10f;
		private const float SNAP_DISTANCE = 0.5f;

		private KScrollPageDirection _direction = KScrollPageDirection.LeftToRight;
		private int _page;
		private int _totalPage;
		private bool _draggable = true;
		private bool _isMoving;
		private bool _isDragging;

		private RectTransform _maskTransform;
		private RectTransform _contentTransform;
		private Vector3 _contentOrigin;
		private Vector2 _dragStartPointer;
		private Vector3 _dragStartContent;

		private KScrollPageArrow _arrow;
		private KScrollPageIndex _index;

		private KComponentEvent<KScrollPage> _onPageChanged;

		/// <summary>
		/// Raised when Page changes, by drag, ChangePage or the setters.
		/// </summary>
		public KComponentEvent<KScrollPage> onPageChanged { get { return KComponentEvent<KScrollPage>.GetEvent(ref _onPageChanged); } }

		/// <summary>
		/// When set before Start, the arrow and index displayers are created one frame later
		/// instead of in Start.
		/// </summary>
		public bool CreateDisplyerByCoroutine { get; set; }

		public bool IsMoving { get { return _isMoving; } }
		public bool IsDragging { get { return _isDragging; } }

		public bool Draggable
		{
			get { return _draggable; }
			set { _draggable = value; }
		}

		protected override void Awake()
		{
			base.Awake();
			Initialize();
		}

		protected override void Start()
		{
			base.Start();
			if (CreateDisplyerByCoroutine)
			{
				StartCoroutine(CreateDisplayersLater());
			}
			else
			{
				CreateDisplayers();
			}
		}

		private void Initialize()
		{
			// Without a "mask" child the page itself frames the pages.
			GameObject maskGo = KComponentUtility.FuzzySeachChild(gameObject, "mask");
			_maskTransform = maskGo != null ? maskGo.GetComponent<RectTransform>() : GetComponent<RectTransform>();

			GameObject contentGo = KComponentUtility.FuzzySeachChild(_maskTransform.gameObject, "content");
			if (contentGo != null)
			{
				_contentTransform = contentGo.GetComponent<RectTransform>();
				_contentOrigin = _contentTransform.localPosition;
			}
			else
			{
				Debugger.LogError("{0} 缺少content子节点", gameObject.name);
			}
		}

		private IEnumerator CreateDisplayersLater()
		{
			yield return null;
			CreateDisplayers();
		}

		private void CreateDisplayers()
		{
			if (GetChild(CHILD_ARROW) != null)
			{
				_arrow = AddChildComponent<KScrollPageArrow>(CHILD_ARROW);
			}
			if (GetChild(CHILD_INDEX) != null)
			{
				_index = AddChildComponent<KScrollPageIndex>(CHILD_INDEX);
			}
			RefreshDisplayers();
		}

		private void RefreshDisplayers()
		{
			int totalPage = TotalPage;
			if (_arrow != null)
			{
				_arrow.Refresh(_page, totalPage);
			}
			if (_index != null && totalPage > 0)
			{
				_index.Refresh(_page, totalPage);
			}
		}

		private Vector2 PageSize
		{
			get { return _maskTransform.sizeDelta; }
		}

		/// <summary>
		/// Page n sits n page widths left of (or n page heights above) the content's authored
		/// position, so it shows through the mask.
		/// </summary>
		private Vector3 PagePosition(int page)
		{
			if (_direction == KScrollPageDirection.LeftToRight)
			{
				return _contentOrigin - new Vector3(page * PageSize.x, 0f, 0f);
			}
			return _contentOrigin + new Vector3(0f, page * PageSize.y, 0f);
		}

		private int NearestPage(Vector3 position)
		{
			float page;
			if (_direction == KScrollPageDirection.LeftToRight)
			{
				page = PageSize.x > 0f ? (_contentOrigin.x - position.x) / PageSize.x : _page;
			}
			else
			{
				page = PageSize.y > 0f ? (position.y - _contentOrigin.y) / PageSize.y : _page;
			}
			return Mathf.Clamp(Mathf.RoundToInt(page), 0, TotalPage - 1);
		}

		/// <summary>
		/// Pages of the content when TotalPage has not been set: content 1000 wide in a 400 wide
		/// mask gives 3. At least 1.
		/// </summary>
		private int PagesOfContent()
		{
			if (_contentTransform == null)
			{
				return 1;
			}
			float content = _direction == KScrollPageDirection.LeftToRight ? _contentTransform.sizeDelta.x : _contentTransform.sizeDelta.y;
			float page = _direction == KScrollPageDirection.LeftToRight ? PageSize.x : PageSize.y;
			if (page <= 0f)
			{
				return 1;
			}
			return Mathf.Max(1, Mathf.CeilToInt(content / page - 0.001f));
		}

		/// <summary>
		/// Clamped to 0..TotalPage-1. Instant moves jump; others slide in Update.
		/// </summary>
		private void SetPage(int page, bool instant)
		{
			page = Mathf.Clamp(page, 0, TotalPage - 1);
			bool changed = page != _page;
			_page = page;

			if (_contentTransform != null)
			{
				if (instant)
				{
					_isMoving = false;
					_contentTransform.localPosition = PagePosition(_page);
				}
				else
				{
					_isMoving = true;
				}
			}

			if (changed)
			{
				RefreshDisplayers();
				KComponentEvent<KScrollPage>.InvokeEvent(_onPageChanged, this);
			}
		}

		private void Update()
		{
			if (!_isMoving || _isDragging || _contentTransform == null)
			{
				return;
			}

			Vector3 target = PagePosition(_page);
			Vector3 position = Vector3.Lerp(_contentTransform.localPosition, target, Mathf.Clamp01(Time.deltaTime * MOVE_SPEED));
			if (Vector3.Distance(position, target) < SNAP_DISTANCE)
			{
				position = target;
				_isMoving = false;
			}
			_contentTransform.localPosition = position;
		}

		#region drag
		public void OnBeginDrag(PointerEventData eventData)
		{
			if (!_draggable || _contentTransform == null)
			{
				return;
			}
			_isDragging = true;
			_isMoving = false;
			_dragStartPointer = eventData.position;
			_dragStartContent = _contentTransform.localPosition;
		}

		/// <summary>
		/// The content follows the pointer along the paging axis only.
		/// </summary>
		public void OnDrag(PointerEventData eventData)
		{
			if (!_isDragging)
			{
				return;
			}
			Vector2 delta = eventData.position - _dragStartPointer;
			Vector3 position = _dragStartContent;
			if (_direction == KScrollPageDirection.LeftToRight)
			{
				position.x += delta.x;
			}
			else
			{
				position.y += delta.y;
			}
			_contentTransform.localPosition = position;
		}

		/// <summary>
		/// A drag past DRAG_THRESHOLD of a page turns one page (left or up shows the next page);
		/// a shorter one slides back. Pages count from the page nearest the drag's start, so a
		/// drag that interrupts a slide starts from where the content was.
		/// </summary>
		public void OnEndDrag(PointerEventData eventData)
		{
			if (!_isDragging)
			{
				return;
			}
			OnDrag(eventData);
			_isDragging = false;

			Vector3 moved = _contentTransform.localPosition - _dragStartContent;
			int target = NearestPage(_dragStartContent);
			if (_direction == KScrollPageDirection.LeftToRight)
			{
				float threshold = PageSize.x * DRAG_THRESHOLD;
				if (moved.x < -threshold)
					target++;
				else if (moved.x > threshold)
					target--;
			}
			else
			{
				float threshold = PageSize.y * DRAG_THRESHOLD;
				if (moved.y > threshold)
					target++;
				else if (moved.y < -threshold)
					target--;
			}
			ChangePage(target);
		}
		#endregion

		#region interface
		public KScrollPageDirection Direction
		{
			get { return _direction; }
			set
			{
				_direction = value;
				if (_contentTransform != null)
				{
					_isMoving = false;
					_contentTransform.localPosition = PagePosition(_page);
				}
			}
		}

		/// <summary>
		/// Setting jumps to the page without sliding.
		/// </summary>
		public int Page
		{
			get { return _page; }
			set { SetPage(value, true); }
		}

		/// <summary>
		/// Counted from the content size until set; setting 0 counts again. A page past the new
		/// total jumps to the last page.
		/// </summary>
		public int TotalPage
		{
			get { return _totalPage > 0 ? _totalPage : PagesOfContent(); }
			set
			{
				_totalPage = Mathf.Max(0, value);
				if (_page > TotalPage - 1)
				{
					SetPage(TotalPage - 1, true);
				}
				RefreshDisplayers();
			}
		}

		/// <summary>
		/// Slides to the page, clamped to 0..TotalPage-1; the same page slides back into place.
		/// </summary>
		public void ChangePage(int page)
		{
			SetPage(page, false);
		}
		#endregion
	}
}
