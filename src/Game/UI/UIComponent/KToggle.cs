/*
 * Extends Unity's Toggle and shows either a "checkmark" child or a "back" child depending on isOn.
 * Unity's own toggle graphic transition is turned off. Base value changes first swap those
 * children and then raise a KComponentEvent. Re-enabling the object re-syncs the children with the
 * current state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	public class KToggle : Toggle, IKContainer
	{
		private GameObject _checkmarkGo, _backGo;

		/// <summary>
		/// This hides Toggle.onValueChanged and is raised only after the checkmark and back
		/// children have been updated.
		/// </summary>
		public KComponentEvent<KToggle, bool> onValueChanged = new KComponentEvent<KToggle, bool>();

		protected override void Awake()
		{
			base.Awake();
			Initialize();
			CreateChildren();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			// This resynchronises the children in case isOn changed while the object was inactive.
			// The children may not be found yet if this runs before Awake completes, and in that
			// case the null checks skip them.
			ToggleCheckmark(isOn);
		}

		private void Initialize()
		{
			this.toggleTransition = Toggle.ToggleTransition.None;
			base.onValueChanged.AddListener(OnValueChanged);
		}

		private void OnValueChanged(bool isOn)
		{
			ToggleCheckmark(isOn);

			onValueChanged.Invoke(this, isOn);
		}

		private void ToggleCheckmark(bool isOn)
		{
			if (_checkmarkGo != null)
			{
				_checkmarkGo.SetActive(isOn);
			}
			if (_backGo != null)
			{
				// The back child is always the opposite of the checkmark, so exactly one of the
				// two found children is active.
				_backGo.SetActive(!isOn);
			}
		}

		void CreateChildren()
		{
			_checkmarkGo = KComponentUtility.FuzzySeachChild(gameObject, "checkmark");
			_backGo = KComponentUtility.FuzzySeachChild(gameObject, "back");
		}

		#region state
		protected override void DoStateTransition(SelectionState state, bool instant)
		{
			StateChangeableFacade.DoStateTransition(this, (int)state, instant);
		}
		#endregion

		#region interface
		public StateText Label
		{
			get
			{
				// Only direct children are searched, and the first one that has a StateText wins.
				// Deeper descendants are not checked.
				for (int i = 0; i < this.transform.childCount; i++)
				{
					Transform trans = this.transform.GetChild(i);
					StateText text = trans.GetComponent<StateText>();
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
