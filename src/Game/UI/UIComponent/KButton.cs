using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
	/// <summary>
	/// Button whose looks are the state children (normal/over/down/disable) below it, driven
	/// through StateChangeableFacade, with its events raised as KComponentEvents.
	/// </summary>
	public class KButton : Button, IKContainer
	{
		private KComponentEvent<KButton> _onClick;
		private KComponentEvent<KButton, PointerEventData> _onPointerDown;
		private KComponentEvent<KButton, PointerEventData> _onPointerUp;
		private KComponentEvent<KButton, PointerEventData> _onPointerEnter;
		private KComponentEvent<KButton, PointerEventData> _onPointerExit;

		/// <summary>
		/// Hides Button.onClick. The base event still fires on every click (KScrollPageArrow
		/// listens to it), and this one is raised from it, once per click.
		/// </summary>
		public new KComponentEvent<KButton> onClick { get { return KComponentEvent<KButton>.GetEvent(ref _onClick); } }
		public KComponentEvent<KButton, PointerEventData> onPointerDown { get { return KComponentEvent<KButton, PointerEventData>.GetEvent(ref _onPointerDown); } }
		public KComponentEvent<KButton, PointerEventData> onPointerUp { get { return KComponentEvent<KButton, PointerEventData>.GetEvent(ref _onPointerUp); } }
		public KComponentEvent<KButton, PointerEventData> onPointerEnter { get { return KComponentEvent<KButton, PointerEventData>.GetEvent(ref _onPointerEnter); } }
		public KComponentEvent<KButton, PointerEventData> onPointerExit { get { return KComponentEvent<KButton, PointerEventData>.GetEvent(ref _onPointerExit); } }

		protected override void Awake()
		{
			base.Awake();
			// The state children show the states, so the built-in tint is off.
			base.transition = Selectable.Transition.None;
			base.onClick.AddListener(OnBaseClick);
		}

		private void OnBaseClick()
		{
			KComponentEvent<KButton>.InvokeEvent(_onClick, this);
		}

		#region pointer
		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);
			KComponentEvent<KButton, PointerEventData>.InvokeEvent(_onPointerDown, this, eventData);
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			base.OnPointerUp(eventData);
			KComponentEvent<KButton, PointerEventData>.InvokeEvent(_onPointerUp, this, eventData);
		}

		public override void OnPointerEnter(PointerEventData eventData)
		{
			base.OnPointerEnter(eventData);
			KComponentEvent<KButton, PointerEventData>.InvokeEvent(_onPointerEnter, this, eventData);
		}

		public override void OnPointerExit(PointerEventData eventData)
		{
			base.OnPointerExit(eventData);
			KComponentEvent<KButton, PointerEventData>.InvokeEvent(_onPointerExit, this, eventData);
		}
		#endregion

		#region state
		protected override void DoStateTransition(SelectionState state, bool instant)
		{
			StateChangeableFacade.DoStateTransition(this, (int)state, instant);
		}
		#endregion

		#region interface
		/// <summary>
		/// The first StateText on a direct child, or null.
		/// </summary>
		public StateText Label
		{
			get
			{
				for (int i = 0; i < this.transform.childCount; i++)
				{
					StateText text = this.transform.GetChild(i).GetComponent<StateText>();
					if (text != null)
					{
						return text;
					}
				}
				return null;
			}
		}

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
