// Stand-in for Unity's UnityEngine.UI.Selectable, ColorBlock and SpriteState (engine
// not available here): pointer enter/exit/down/up and select/deselect update the 4-value SelectionState
// (Normal, Highlighted, Pressed, Disabled) and call the virtual DoStateTransition, as do enable, disable,
// interactable and CanvasGroup changes. ColorTint fades targetGraphic's canvasRenderer colour; SpriteSwap
// sets image.overrideSprite; Animation triggers are not played (no Animator here). No navigation.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[Serializable]
	public struct ColorBlock
	{
		[SerializeField] private Color m_NormalColor;
		[SerializeField] private Color m_HighlightedColor;
		[SerializeField] private Color m_PressedColor;
		[SerializeField] private Color m_DisabledColor;
		[SerializeField] private float m_ColorMultiplier;
		[SerializeField] private float m_FadeDuration;

		public Color normalColor { get { return m_NormalColor; } set { m_NormalColor = value; } }
		public Color highlightedColor { get { return m_HighlightedColor; } set { m_HighlightedColor = value; } }
		public Color pressedColor { get { return m_PressedColor; } set { m_PressedColor = value; } }
		public Color disabledColor { get { return m_DisabledColor; } set { m_DisabledColor = value; } }
		public float colorMultiplier { get { return m_ColorMultiplier; } set { m_ColorMultiplier = value; } }
		public float fadeDuration { get { return m_FadeDuration; } set { m_FadeDuration = value; } }

		public static ColorBlock defaultColorBlock
		{
			get
			{
				return new ColorBlock
				{
					m_NormalColor = new Color32(255, 255, 255, 255),
					m_HighlightedColor = new Color32(245, 245, 245, 255),
					m_PressedColor = new Color32(200, 200, 200, 255),
					m_DisabledColor = new Color32(200, 200, 200, 128),
					colorMultiplier = 1.0f,
					fadeDuration = 0.1f
				};
			}
		}
	}

	[Serializable]
	public struct SpriteState
	{
		[SerializeField] private Sprite m_HighlightedSprite;
		[SerializeField] private Sprite m_PressedSprite;
		[SerializeField] private Sprite m_DisabledSprite;

		public Sprite highlightedSprite { get { return m_HighlightedSprite; } set { m_HighlightedSprite = value; } }
		public Sprite pressedSprite { get { return m_PressedSprite; } set { m_PressedSprite = value; } }
		public Sprite disabledSprite { get { return m_DisabledSprite; } set { m_DisabledSprite = value; } }
	}

	[ExecuteInEditMode]
	[DisallowMultipleComponent]
	public class Selectable : UIBehaviour,
		IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		public enum Transition
		{
			None,
			ColorTint,
			SpriteSwap,
			Animation
		}

		protected enum SelectionState
		{
			Normal,
			Highlighted,
			Pressed,
			Disabled
		}

		[SerializeField] private Transition m_Transition = Transition.ColorTint;
		[SerializeField] private ColorBlock m_Colors = ColorBlock.defaultColorBlock;
		/// <summary>
		/// Unity exposes this field and m_TargetGraphic as public spriteState and targetGraphic
		/// properties. This stub has neither, so the target can be replaced only through image, and
		/// the sprites only through serialization.
		/// </summary>
		[SerializeField] private SpriteState m_SpriteState;
		[SerializeField] private bool m_Interactable = true;
		[SerializeField] private Graphic m_TargetGraphic;

		private bool m_GroupsAllowInteraction = true;
		private SelectionState m_CurrentSelectionState;

		private bool isPointerInside { get; set; }
		private bool isPointerDown { get; set; }
		private bool hasSelection { get; set; }

		protected Selectable() { }

		public Transition transition
		{
			get { return m_Transition; }
			set { if (m_Transition != value) { m_Transition = value; OnSetProperty(); } }
		}

		public ColorBlock colors
		{
			get { return m_Colors; }
			// Unity calls OnSetProperty only when the new block differs from the stored one. This
			// stub reapplies the current state's transition on every assignment, even an equal
			// one.
			set { m_Colors = value; OnSetProperty(); }
		}

		public bool interactable
		{
			get { return m_Interactable; }
			set
			{
				if (m_Interactable == value) return;
				m_Interactable = value;
				if (!m_Interactable && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
					EventSystem.current.SetSelectedGameObject(null);
				OnSetProperty();
			}
		}

		public Image image
		{
			get { return m_TargetGraphic as Image; }
			set { m_TargetGraphic = value; }
		}

		protected override void Awake()
		{
			if (m_TargetGraphic == null)
				m_TargetGraphic = GetComponent<Graphic>();
		}

		protected override void OnCanvasGroupChanged()
		{
			bool groupAllowInteraction = true;
			Transform t = transform;
			while (t != null)
			{
				bool shouldBreak = false;
				foreach (CanvasGroup g in t.GetComponents<CanvasGroup>())
				{
					if (!g.interactable)
					{
						groupAllowInteraction = false;
						shouldBreak = true;
					}
					if (g.ignoreParentGroups)
						shouldBreak = true;
				}
				if (shouldBreak) break;
				t = t.parent;
			}
			if (groupAllowInteraction != m_GroupsAllowInteraction)
			{
				m_GroupsAllowInteraction = groupAllowInteraction;
				OnSetProperty();
			}
		}

		public virtual bool IsInteractable()
		{
			return m_GroupsAllowInteraction && m_Interactable;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			OnCanvasGroupChanged();
			SelectionState state = SelectionState.Normal;
			if (hasSelection)
				state = SelectionState.Highlighted;
			m_CurrentSelectionState = state;
			InternalEvaluateAndTransitionToSelectionState(true);
		}

		private void OnSetProperty()
		{
			InternalEvaluateAndTransitionToSelectionState(false);
		}

		protected override void OnDisable()
		{
			InstantClearState();
			base.OnDisable();
		}

		protected SelectionState currentSelectionState
		{
			get { return m_CurrentSelectionState; }
		}

		protected virtual void InstantClearState()
		{
			isPointerInside = false;
			isPointerDown = false;
			hasSelection = false;
			switch (m_Transition)
			{
				case Transition.ColorTint:
					StartColorTween(Color.white, true);
					break;
				case Transition.SpriteSwap:
					DoSpriteSwap(null);
					break;
			}
		}

		protected virtual void DoStateTransition(SelectionState state, bool instant)
		{
			Color tintColor;
			Sprite transitionSprite;
			switch (state)
			{
				case SelectionState.Normal:
					tintColor = m_Colors.normalColor;
					transitionSprite = null;
					break;
				case SelectionState.Highlighted:
					tintColor = m_Colors.highlightedColor;
					transitionSprite = m_SpriteState.highlightedSprite;
					break;
				case SelectionState.Pressed:
					tintColor = m_Colors.pressedColor;
					transitionSprite = m_SpriteState.pressedSprite;
					break;
				case SelectionState.Disabled:
					tintColor = m_Colors.disabledColor;
					transitionSprite = m_SpriteState.disabledSprite;
					break;
				default:
					tintColor = Color.black;
					transitionSprite = null;
					break;
			}
			if (gameObject.activeInHierarchy)
			{
				switch (m_Transition)
				{
					case Transition.ColorTint:
						StartColorTween(tintColor * m_Colors.colorMultiplier, instant);
						break;
					case Transition.SpriteSwap:
						DoSpriteSwap(transitionSprite);
						break;
				}
			}
		}

		private void StartColorTween(Color targetColor, bool instant)
		{
			if (m_TargetGraphic == null) return;
			m_TargetGraphic.CrossFadeColor(targetColor, instant ? 0f : m_Colors.fadeDuration, true, true);
		}

		private void DoSpriteSwap(Sprite newSprite)
		{
			if (image == null) return;
			image.overrideSprite = newSprite;
		}

		protected bool IsHighlighted(BaseEventData eventData)
		{
			if (!IsActive()) return false;
			if (IsPressed()) return false;
			bool selected = hasSelection;
			PointerEventData pointerData = eventData as PointerEventData;
			if (pointerData != null)
			{
				selected |= (isPointerDown && !isPointerInside && pointerData.pointerPress == gameObject)
					|| (!isPointerDown && isPointerInside && pointerData.pointerPress == gameObject)
					|| (!isPointerDown && isPointerInside && pointerData.pointerPress == null);
			}
			else
				selected |= isPointerInside;
			return selected;
		}

		protected bool IsPressed()
		{
			if (!IsActive()) return false;
			return isPointerInside && isPointerDown;
		}

		protected void UpdateSelectionState(BaseEventData eventData)
		{
			if (IsPressed())
			{
				m_CurrentSelectionState = SelectionState.Pressed;
				return;
			}
			if (IsHighlighted(eventData))
			{
				m_CurrentSelectionState = SelectionState.Highlighted;
				return;
			}
			m_CurrentSelectionState = SelectionState.Normal;
		}

		private void EvaluateAndTransitionToSelectionState(BaseEventData eventData)
		{
			if (!IsActive()) return;
			UpdateSelectionState(eventData);
			InternalEvaluateAndTransitionToSelectionState(false);
		}

		private void InternalEvaluateAndTransitionToSelectionState(bool instant)
		{
			SelectionState transitionState = m_CurrentSelectionState;
			if (IsActive() && !IsInteractable())
				transitionState = SelectionState.Disabled;
			DoStateTransition(transitionState, instant);
		}

		public virtual void OnPointerDown(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			// Unity additionally skips selecting when the navigation mode is None. With no
			// navigation here, every left press on an interactable object selects it whenever an
			// EventSystem exists.
			if (IsInteractable() && EventSystem.current != null)
				EventSystem.current.SetSelectedGameObject(gameObject, eventData);
			isPointerDown = true;
			EvaluateAndTransitionToSelectionState(eventData);
		}

		public virtual void OnPointerUp(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			isPointerDown = false;
			EvaluateAndTransitionToSelectionState(eventData);
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			isPointerInside = true;
			EvaluateAndTransitionToSelectionState(eventData);
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
			isPointerInside = false;
			EvaluateAndTransitionToSelectionState(eventData);
		}

		public virtual void OnSelect(BaseEventData eventData)
		{
			hasSelection = true;
			EvaluateAndTransitionToSelectionState(eventData);
		}

		public virtual void OnDeselect(BaseEventData eventData)
		{
			hasSelection = false;
			EvaluateAndTransitionToSelectionState(eventData);
		}
	}
}
