using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
	/// <summary>
	/// List of KListItem children cloned from its item template, the direct child named
	/// "Container_item..." (hidden, never an item). Items are laid out in a grid from the top-left
	/// corner, in data order along Direction.
	/// </summary>
	public class KList : KContainer
	{
		public enum KListDirection
		{
			/// <summary>Fills a row left to right, then the next row below.</summary>
			LeftToRight,
			/// <summary>Fills a column top to bottom, then the next column to the right.</summary>
			TopToBottom,
		}

		public struct KListPadding
		{
			public int top;
			public int right;
			public int bottom;
			public int left;
		}

		public const string TEMPLATE_NAME = "Container_item";

		#region Variables
		private readonly List<KListItem> _itemList = new List<KListItem>();
		private GameObject _template;

		private KListDirection _direction = KListDirection.TopToBottom;
		/// <summary>
		/// Items per column (TopToBottom) or per row (LeftToRight); 0 is no limit.
		/// </summary>
		private int _topToBottomCount;
		private int _leftToRightCount;
		private int _topToBottomGap;
		private int _leftToRightGap;
		private KListPadding _padding;
		private Vector2 _itemSize;

		/// <summary>
		/// -1 means no item is selected.
		/// </summary>
		private int _selectedIndex = -1;

		private Coroutine _coroutine;
		private bool _isExecutingCoroutine;

		private KComponentEvent<KList, int> _onSelectedIndexChanged;
		private KComponentEvent<KList, KListItem> _onItemClick;
		#endregion

		#region Properties
		public List<KListItem> ItemList { get { return _itemList; } }
		/// <summary>
		/// True while SetDataList is still creating items frame by frame.
		/// </summary>
		public bool IsExecutingCoroutine { get { return _isExecutingCoroutine; } }
		public int TopToBottomGap { get { return _topToBottomGap; } }
		public int LeftToRightGap { get { return _leftToRightGap; } }
		public int TopToBottomCount { get { return _topToBottomCount; } }
		public int LeftToRightCount { get { return _leftToRightCount; } }

		public KListPadding Padding
		{
			get { return _padding; }
			set
			{
				_padding = value;
				DoLayout();
			}
		}

		public KListDirection Direction
		{
			get { return _direction; }
			set
			{
				_direction = value;
				DoLayout();
			}
		}

		/// <summary>
		/// The cell of one item; the template's size until set.
		/// </summary>
		public Vector2 ItemSize
		{
			get
			{
				if (_itemSize == Vector2.zero && Template != null)
				{
					return Template.GetComponent<RectTransform>().sizeDelta;
				}
				return _itemSize;
			}
			set
			{
				_itemSize = value;
				DoLayout();
			}
		}

		public KListItem SelectedItem { get { return this[_selectedIndex]; } }

		/// <summary>
		/// Setting deselects the old item, selects the new one and raises onSelectedIndexChanged
		/// when the index changes; an index outside the items selects nothing (-1).
		/// </summary>
		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				int index = (value >= 0 && value < _itemList.Count) ? value : -1;
				if (index == _selectedIndex)
				{
					return;
				}
				KListItem old = SelectedItem;
				if (old != null)
				{
					old.IsSelected = false;
				}
				_selectedIndex = index;
				if (index >= 0)
				{
					_itemList[index].IsSelected = true;
				}
				KComponentEvent<KList, int>.InvokeEvent(_onSelectedIndexChanged, this, index);
			}
		}

		public KComponentEvent<KList, int> onSelectedIndexChanged { get { return KComponentEvent<KList, int>.GetEvent(ref _onSelectedIndexChanged); } }
		/// <summary>
		/// Raised after a click (not a drag) on an item has selected it.
		/// </summary>
		public KComponentEvent<KList, KListItem> onItemClick { get { return KComponentEvent<KList, KListItem>.GetEvent(ref _onItemClick); } }

		/// <summary>
		/// Null outside 0..count-1.
		/// </summary>
		public KListItem this[int index]
		{
			get { return (index >= 0 && index < _itemList.Count) ? _itemList[index] : null; }
		}

		/// <summary>
		/// Found on first use and hidden.
		/// </summary>
		private GameObject Template
		{
			get
			{
				if (_template == null)
				{
					for (int i = 0; i < transform.childCount; i++)
					{
						Transform child = transform.GetChild(i);
						if (child.name.StartsWith(TEMPLATE_NAME) && child.GetComponent<KListItem>() == null)
						{
							_template = child.gameObject;
							_template.SetActive(false);
							break;
						}
					}
				}
				return _template;
			}
		}
		#endregion

		#region Unity arguments
		protected override void Awake()
		{
			base.Awake();
			if (Template == null)
			{
				Debugger.LogError("{0} 缺少列表项模板 {1}", gameObject.name, TEMPLATE_NAME);
			}
		}

		/// <summary>
		/// Items flagged with SetDataDirty refresh here, once per frame.
		/// </summary>
		private void Update()
		{
			for (int i = 0; i < _itemList.Count; i++)
			{
				if (_itemList[i].IsDataDirty)
				{
					_itemList[i].IsDataDirty = false;
					_itemList[i].DoRefreshData();
				}
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// A copy of the template's descendant with that name (exact path, else the nearest whose
		/// name contains it), not yet attached or built. Null when missing.
		/// </summary>
		public GameObject GetResourceFromTemplate(string name)
		{
			GameObject source = Template != null ? KComponentUtility.GetChild(Template, name) : null;
			if (source == null)
			{
				Debugger.LogError("{0} 的列表模板中缺少 {1}", gameObject.name, name);
				return null;
			}
			GameObject cloned = Instantiate(source);
			cloned.name = source.name;
			return cloned;
		}

		public void SetPadding(int top, int right, int bottom, int left)
		{
			_padding.top = top;
			_padding.right = right;
			_padding.bottom = bottom;
			_padding.left = left;
			DoLayout();
		}

		public void SetGap(int topToBottomGap, int leftToRightGap)
		{
			_topToBottomGap = topToBottomGap;
			_leftToRightGap = leftToRightGap;
			DoLayout();
		}

		/// <summary>
		/// The count is the items per row (LeftToRight) or per column (TopToBottom); the other
		/// count becomes 0.
		/// </summary>
		public void SetDirection(KListDirection direction, int count)
		{
			if (direction == KListDirection.LeftToRight)
				SetDirection(direction, 0, count);
			else
				SetDirection(direction, count, 0);
		}

		public void SetDirection(KListDirection direction, int topToBottomCount, int leftToRightCount)
		{
			_direction = direction;
			_topToBottomCount = topToBottomCount;
			_leftToRightCount = leftToRightCount;
			DoLayout();
		}

		/// <summary>
		/// One item of itemType (a KListItem) per data entry; the item refreshes itself from its
		/// Data (DoRefreshData runs on the next frame).
		/// </summary>
		public void SetDataList(Type itemType, IList data, int countPerFrame, Action onComplete)
		{
			Fill(itemType, data, null, countPerFrame, onComplete);
		}

		/// <summary>
		/// One KListItem per data entry, shown by refreshUI(item, data).
		/// </summary>
		public void SetDataList(IList data, Action<KListItem, object> refreshUI, int countPerFrame, Action onComplete)
		{
			Fill(typeof(KListItem), data, refreshUI, countPerFrame, onComplete);
		}

		/// <summary>
		/// Places item i at its cell: padding plus column * (width + gap) to the right and row *
		/// (height + gap) down from the top-left corner. Items get top-left anchors and pivot.
		/// Example: TopToBottom with 2 per column, item size 100x40, gaps 5: item 3 sits at
		/// (105, -45).
		/// </summary>
		public void DoLayout()
		{
			Vector2 size = ItemSize;
			for (int i = 0; i < _itemList.Count; i++)
			{
				int column;
				int row;
				if (_direction == KListDirection.LeftToRight)
				{
					int perRow = _leftToRightCount > 0 ? _leftToRightCount : int.MaxValue;
					column = i % perRow;
					row = i / perRow;
				}
				else
				{
					int perColumn = _topToBottomCount > 0 ? _topToBottomCount : int.MaxValue;
					row = i % perColumn;
					column = i / perColumn;
				}

				RectTransform rt = _itemList[i].GetComponent<RectTransform>();
				rt.anchorMin = new Vector2(0f, 1f);
				rt.anchorMax = new Vector2(0f, 1f);
				rt.pivot = new Vector2(0f, 1f);
				rt.anchoredPosition = new Vector2(_padding.left + column * (size.x + _leftToRightGap),
					-(_padding.top + row * (size.y + _topToBottomGap)));
			}
		}

		public void RemoveItemAt(int index)
		{
			RemoveItemRangle(index, 1);
		}

		/// <summary>
		/// Also stops an unfinished SetDataList (its onComplete is not called).
		/// </summary>
		public void RemoveAll()
		{
			StopFilling();
			RemoveItemRangle(0, _itemList.Count);
		}

		/// <summary>
		/// Removes count items from index on (clipped to the items); the rest move up and are
		/// re-indexed. A removed selected item leaves nothing selected.
		/// </summary>
		public void RemoveItemRangle(int index, int count)
		{
			if (index < 0)
			{
				count += index;
				index = 0;
			}
			if (index + count > _itemList.Count)
			{
				count = _itemList.Count - index;
			}
			if (count <= 0)
			{
				return;
			}

			for (int i = index; i < index + count; i++)
			{
				// Hidden at once; Destroy itself waits for the end of the frame.
				_itemList[i].gameObject.SetActive(false);
				Destroy(_itemList[i].gameObject);
			}
			_itemList.RemoveRange(index, count);

			if (_selectedIndex >= index + count)
			{
				_selectedIndex -= count;
			}
			else if (_selectedIndex >= index)
			{
				_selectedIndex = -1;
			}
			for (int i = index; i < _itemList.Count; i++)
			{
				_itemList[i].Index = i;
			}
			DoLayout();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Existing items are reused (same item type) and get the new data; surplus items are
		/// removed. New items are created all at once, or countPerFrame per frame when countPerFrame
		/// is positive and more are needed; onComplete runs when all are there.
		/// </summary>
		private void Fill(Type itemType, IList data, Action<KListItem, object> refreshUI, int countPerFrame, Action onComplete)
		{
			StopFilling();
			if (itemType == null || !typeof(KListItem).IsAssignableFrom(itemType))
			{
				Debugger.LogError("{0} 不是KListItem", itemType);
				itemType = typeof(KListItem);
			}
			if (Template == null)
			{
				Debugger.LogError("{0} 缺少列表项模板 {1}", gameObject.name, TEMPLATE_NAME);
				return;
			}

			int count = data != null ? data.Count : 0;
			if (_itemList.Count > 0 && _itemList[0].GetType() != itemType)
			{
				RemoveItemRangle(0, _itemList.Count);
			}
			if (_itemList.Count > count)
			{
				RemoveItemRangle(count, _itemList.Count - count);
			}
			for (int i = 0; i < _itemList.Count; i++)
			{
				SetItemData(_itemList[i], data[i], refreshUI);
			}

			if (countPerFrame > 0 && count - _itemList.Count > countPerFrame)
			{
				_coroutine = StartCoroutine(FillByCoroutine(itemType, data, refreshUI, countPerFrame, onComplete));
				return;
			}

			for (int i = _itemList.Count; i < count; i++)
			{
				CreateItem(itemType, data[i], refreshUI);
			}
			DoLayout();
			if (onComplete != null)
			{
				onComplete();
			}
		}

		private IEnumerator FillByCoroutine(Type itemType, IList data, Action<KListItem, object> refreshUI, int countPerFrame, Action onComplete)
		{
			_isExecutingCoroutine = true;
			int count = data.Count;
			while (_itemList.Count < count)
			{
				for (int n = 0; n < countPerFrame && _itemList.Count < count; n++)
				{
					CreateItem(itemType, data[_itemList.Count], refreshUI);
				}
				DoLayout();
				if (_itemList.Count < count)
				{
					yield return null;
				}
			}
			_isExecutingCoroutine = false;
			_coroutine = null;
			if (onComplete != null)
			{
				onComplete();
			}
		}

		private void StopFilling()
		{
			if (_coroutine != null)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
			_isExecutingCoroutine = false;
		}

		/// <summary>
		/// A shown copy of the template under the list, its children built by their names, with
		/// the item component added last.
		/// </summary>
		private KListItem CreateItem(Type itemType, object data, Action<KListItem, object> refreshUI)
		{
			GameObject go = Instantiate(Template);
			go.name = Template.name;
			KComponentUtility.AttachToParent(go, gameObject);
			go.SetActive(true);

			Transform parent = go.transform;
			GameObject[] children = new GameObject[parent.childCount];
			for (int i = 0; i < children.Length; i++)
			{
				children[i] = parent.GetChild(i).gameObject;
			}
			for (int i = 0; i < children.Length; i++)
			{
				ComponentBuilder.GetBuilder(children[i].name).Build(children[i], true);
			}

			KListItem item = (KListItem)go.AddComponent(itemType);
			item.Index = _itemList.Count;
			item.IsSelected = item.Index == _selectedIndex;
			item.onClick.AddListener(OnItemClick);
			_itemList.Add(item);
			SetItemData(item, data, refreshUI);
			return item;
		}

		/// <summary>
		/// The same data object again still refreshes, since its contents may have changed.
		/// </summary>
		private void SetItemData(KListItem item, object data, Action<KListItem, object> refreshUI)
		{
			item.refreshUI = refreshUI;
			if (item.Data == data && refreshUI != null)
			{
				refreshUI(item, data);
			}
			else
			{
				item.Data = data;
			}
			item.SetDataDirty();
		}

		private void OnItemClick(KListItem item, PointerEventData evtData)
		{
			SelectedIndex = item.Index;
			KComponentEvent<KList, KListItem>.InvokeEvent(_onItemClick, this, item);
		}
		#endregion
	}

	/// <summary>
	/// List entry that selects itself on click, and re-runs refreshUI whenever a different Data
	/// object is assigned.
	/// </summary>
	public class KListItem : KContainer, IPointerClickHandler
	{
		#region Variables
		protected KComponentEvent<KListItem, PointerEventData> _onClick;
		private object _data;
		#endregion


		#region Actions
		public Action<KListItem, object> refreshUI = null;
		#endregion

		#region Properties
		public virtual int Index { get; set; }
		public virtual bool IsSelected { get; set; }
		public KComponentEvent<KListItem, PointerEventData> onClick => KComponentEvent<KListItem, PointerEventData>.GetEvent(ref _onClick);

		internal bool IsDataDirty { get; set; }
		/// <summary>
		/// Looked up on the direct parent at each access, so it is null unless the item sits
		/// directly under a KList.
		/// </summary>
		public KList List => transform.parent.GetComponent<KList>();
		#endregion


		#region Public methods
		public virtual void OnPointerClick(PointerEventData evtData)
		{
            // A release that ends a drag, such as a scroll, neither selects the item nor raises
            // onClick.
            if (evtData.dragging)
            {
                return;
            }

            // Selection is set before the event so handlers already see this item as selected.
            IsSelected = true;
			KComponentEvent<KListItem, PointerEventData>.InvokeEvent(_onClick, this, evtData);
		}
		
		/// <summary>
		/// Only sets the flag; DoRefreshData is not called here.
		/// </summary>
		public void SetDataDirty()
		{
			IsDataDirty = true;
		}

		public virtual void DoRefreshData()
		{

		}

		public virtual object Data
		{
			get
			{
				return _data;
			}
			set
			{
				// Reference comparison, so assigning the same object again does not refresh, even
				// if its contents changed.
				if (_data != value)
				{
					_data = value;
					if (refreshUI != null)
					{
						refreshUI(this, _data);
					}
				}
			}
		}

		/// <summary>
		/// 克隆资源链
		/// </summary>
		public GameObject GetResourceClone(string name)
		{

			// Attached under this item before its builder runs, so the build sees its final
			// parent.
			GameObject cloned = List.GetResourceFromTemplate(name);
			KComponentUtility.AttachToParent(cloned, gameObject);
			ComponentBuilder builder = ComponentBuilder.GetBuilder(cloned.name);
			builder.Build(cloned, true);
			return cloned;
		}

		public T GetResourceCloneComponent<T>(string name) where T : Component
		{
			GameObject tmp = GetResourceClone(name);

			return tmp.GetComponent<T>();
		}
		#endregion
	}

	/// <summary>
	/// Same click and selection rules as KListItem, without refreshUI; subclasses must supply
	/// Awake.
	/// </summary>
	public abstract class KListItemBase : KContainer, IPointerClickHandler
	{
		#region Variables
		protected KComponentEvent<KListItemBase, PointerEventData> _onClick;
		#endregion

		#region Properties
		public virtual int Index { get; set; }
		public virtual object Data { get; set; }
		public virtual bool IsSelected { get; set; }
		public KComponentEvent<KListItemBase, PointerEventData> onClick => KComponentEvent<KListItemBase, PointerEventData>.GetEvent(ref _onClick);
		internal bool IsDataDirty { get; set; }
		#endregion


		#region Public methods
		public virtual void OnPointerClick(PointerEventData evtData)
		{
			if (evtData.dragging)
				return;

			IsSelected = true;
			KComponentEvent<KListItemBase, PointerEventData>.InvokeEvent(_onClick, this, evtData);
		}

		public void SetDataDirty()
		{
			IsDataDirty = true;
		}

		public virtual void DoRefreshData()
		{

		}

		#region Build
		protected abstract override void Awake();
		#endregion
		#endregion
	}
}
