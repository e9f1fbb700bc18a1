using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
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
