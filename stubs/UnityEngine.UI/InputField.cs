// Stand-in for Unity's UnityEngine.UI.InputField (engine not available here): text with character limit,
// content type / validation rules and line type; focus by click, select or ActivateInputField; keys come
// in through ProcessEvent (Backspace, Delete, arrows, Home/End, Return, Escape, printable characters);
// textComponent shows the text (asterisks for passwords); placeholder shows while the text is empty;
// onValueChanged on every change, onEndEdit when editing ends. No on-screen keyboard, no caret drawing.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public enum TouchScreenKeyboardType
	{
		Default = 0,
		ASCIICapable = 1,
		NumbersAndPunctuation = 2,
		URL = 3,
		NumberPad = 4,
		PhonePad = 5,
		NamePhonePad = 6,
		EmailAddress = 7
	}
}

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Input Field", 31)]
	public class InputField : Selectable, IUpdateSelectedHandler, IBeginDragHandler, IDragHandler, IEndDragHandler,
		IPointerClickHandler, ISubmitHandler, ICanvasElement
	{
		public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
		public enum InputType { Standard, AutoCorrect, Password }
		public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
		public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

		public delegate char OnValidateInput(string text, int charIndex, char addedChar);

		[Serializable] public class SubmitEvent : UnityEvent<string> { }
		[Serializable] public class OnChangeEvent : UnityEvent<string> { }

		[SerializeField] protected Text m_TextComponent;
		[SerializeField] protected Graphic m_Placeholder;
		[SerializeField] private ContentType m_ContentType = ContentType.Standard;
		[SerializeField] private InputType m_InputType = InputType.Standard;
		[SerializeField] private char m_AsteriskChar = '*';
		[SerializeField] private TouchScreenKeyboardType m_KeyboardType = TouchScreenKeyboardType.Default;
		[SerializeField] private LineType m_LineType = LineType.SingleLine;
		[SerializeField] private bool m_HideMobileInput = false;
		[SerializeField] private CharacterValidation m_CharacterValidation = CharacterValidation.None;
		[SerializeField] private int m_CharacterLimit = 0;
		[SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();
		[SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		[SerializeField] private OnValidateInput m_OnValidateInput;
		[SerializeField] private Color m_CaretColor = new Color(50f / 255f, 50f / 255f, 50f / 255f, 1f);
		[SerializeField] private bool m_CustomCaretColor = false;
		[SerializeField] private Color m_SelectionColor = new Color(168f / 255f, 206f / 255f, 255f / 255f, 192f / 255f);
		[SerializeField] protected string m_Text = string.Empty;
		[SerializeField] private float m_CaretBlinkRate = 0.85f;
		[SerializeField] private int m_CaretWidth = 1;
		[SerializeField] private bool m_ReadOnly = false;

		protected int m_CaretPosition = 0;
		protected int m_CaretSelectPosition = 0;
		private bool m_AllowInput = false;
		private bool m_WasCanceled = false;
		private string m_OriginalText = "";

		protected InputField() { }

		public bool shouldHideMobileInput { get { return m_HideMobileInput; } set { m_HideMobileInput = value; } }

		public string text
		{
			get { return m_Text; }
			set
			{
				if (this.text == value) return;
				if (value == null) value = "";
				value = value.Replace("\0", string.Empty);
				if (m_LineType == LineType.SingleLine)
					value = value.Replace("\n", "").Replace("\t", "");
				if (onValidateInput != null || characterValidation != CharacterValidation.None)
				{
					m_Text = "";
					OnValidateInput validatorMethod = onValidateInput ?? Validate;
					int charactersToCheck = characterLimit > 0 ? Math.Min(characterLimit, value.Length) : value.Length;
					for (int i = 0; i < charactersToCheck; ++i)
					{
						char c = validatorMethod(m_Text, m_Text.Length, value[i]);
						if (c != 0) m_Text += c;
					}
				}
				else
					m_Text = characterLimit > 0 && value.Length > characterLimit ? value.Substring(0, characterLimit) : value;
				m_CaretPosition = m_CaretSelectPosition = Mathf.Clamp(m_CaretPosition, 0, m_Text.Length);
				SendOnValueChangedAndUpdateLabel();
			}
		}

		public bool isFocused { get { return m_AllowInput; } }

		public float caretBlinkRate { get { return m_CaretBlinkRate; } set { m_CaretBlinkRate = value; } }
		public int caretWidth { get { return m_CaretWidth; } set { m_CaretWidth = value; } }

		public Text textComponent
		{
			get { return m_TextComponent; }
			set { m_TextComponent = value; UpdateLabel(); }
		}

		public Graphic placeholder
		{
			get { return m_Placeholder; }
			set { m_Placeholder = value; UpdateLabel(); }
		}

		public Color caretColor { get { return customCaretColor ? m_CaretColor : (textComponent != null ? textComponent.color : m_CaretColor); } set { m_CaretColor = value; } }
		public bool customCaretColor { get { return m_CustomCaretColor; } set { m_CustomCaretColor = value; } }
		public Color selectionColor { get { return m_SelectionColor; } set { m_SelectionColor = value; } }
		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
		public OnValidateInput onValidateInput { get { return m_OnValidateInput; } set { m_OnValidateInput = value; } }

		public int characterLimit
		{
			get { return m_CharacterLimit; }
			set
			{
				m_CharacterLimit = Math.Max(0, value);
				if (m_CharacterLimit > 0 && m_Text.Length > m_CharacterLimit)
					text = m_Text.Substring(0, m_CharacterLimit);
			}
		}

		public ContentType contentType
		{
			get { return m_ContentType; }
			set
			{
				m_ContentType = value;
				EnforceContentType();
			}
		}

		public LineType lineType
		{
			get { return m_LineType; }
			set
			{
				m_LineType = value;
				SetToCustomIfContentTypeIsNot(ContentType.Standard, ContentType.Autocorrected);
			}
		}

		public InputType inputType
		{
			get { return m_InputType; }
			set
			{
				m_InputType = value;
				SetToCustom();
			}
		}

		public TouchScreenKeyboardType keyboardType
		{
			get { return m_KeyboardType; }
			set
			{
				m_KeyboardType = value;
				SetToCustom();
			}
		}

		public CharacterValidation characterValidation
		{
			get { return m_CharacterValidation; }
			set
			{
				m_CharacterValidation = value;
				SetToCustom();
			}
		}

		public bool readOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; } }

		public bool multiLine { get { return m_LineType == LineType.MultiLineNewline || m_LineType == LineType.MultiLineSubmit; } }

		public char asteriskChar { get { return m_AsteriskChar; } set { m_AsteriskChar = value; UpdateLabel(); } }

		public bool wasCanceled { get { return m_WasCanceled; } }

		public int caretPosition
		{
			get { return m_CaretSelectPosition; }
			set
			{
				selectionAnchorPosition = value;
				selectionFocusPosition = value;
			}
		}

		public int selectionAnchorPosition
		{
			get { return m_CaretPosition; }
			set { m_CaretPosition = Mathf.Clamp(value, 0, m_Text.Length); }
		}

		public int selectionFocusPosition
		{
			get { return m_CaretSelectPosition; }
			set { m_CaretSelectPosition = Mathf.Clamp(value, 0, m_Text.Length); }
		}

		private void EnforceContentType()
		{
			switch (contentType)
			{
				case ContentType.Standard:
					m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.Default; m_CharacterValidation = CharacterValidation.None;
					return;
				case ContentType.Autocorrected:
					m_InputType = InputType.AutoCorrect; m_KeyboardType = TouchScreenKeyboardType.Default; m_CharacterValidation = CharacterValidation.None;
					return;
				case ContentType.IntegerNumber:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.NumberPad; m_CharacterValidation = CharacterValidation.Integer;
					return;
				case ContentType.DecimalNumber:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.NumbersAndPunctuation; m_CharacterValidation = CharacterValidation.Decimal;
					return;
				case ContentType.Alphanumeric:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.ASCIICapable; m_CharacterValidation = CharacterValidation.Alphanumeric;
					return;
				case ContentType.Name:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.Default; m_CharacterValidation = CharacterValidation.Name;
					return;
				case ContentType.EmailAddress:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Standard; m_KeyboardType = TouchScreenKeyboardType.EmailAddress; m_CharacterValidation = CharacterValidation.EmailAddress;
					return;
				case ContentType.Password:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Password; m_KeyboardType = TouchScreenKeyboardType.Default; m_CharacterValidation = CharacterValidation.None;
					return;
				case ContentType.Pin:
					m_LineType = LineType.SingleLine; m_InputType = InputType.Password; m_KeyboardType = TouchScreenKeyboardType.NumberPad; m_CharacterValidation = CharacterValidation.Integer;
					return;
			}
		}

		private void SetToCustomIfContentTypeIsNot(params ContentType[] allowedContentTypes)
		{
			if (contentType == ContentType.Custom) return;
			for (int i = 0; i < allowedContentTypes.Length; i++)
				if (contentType == allowedContentTypes[i]) return;
			contentType = ContentType.Custom;
		}

		private void SetToCustom()
		{
			if (contentType == ContentType.Custom) return;
			contentType = ContentType.Custom;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (m_Text == null) m_Text = string.Empty;
			UpdateLabel();
		}

		protected override void OnDisable()
		{
			DeactivateInputField();
			base.OnDisable();
		}

		// ---- focus ----

		public void ActivateInputField()
		{
			// Focus takes effect at once in this stub. Unity's ActivateInputField only flags the
			// field and activates it in its next LateUpdate, so code that reads isFocused or the
			// selection right after the call sees different values under Unity.
			if (m_TextComponent == null || m_TextComponent.font == null || !IsActive() || !IsInteractable()) return;
			if (isFocused) return;
			m_AllowInput = true;
			m_OriginalText = text;
			m_WasCanceled = false;
			m_CaretPosition = 0;
			m_CaretSelectPosition = m_Text.Length;
			UpdateLabel();
		}

		public void DeactivateInputField()
		{
			if (!m_AllowInput) return;
			m_AllowInput = false;
			if (m_WasCanceled) text = m_OriginalText;
			m_CaretPosition = m_CaretSelectPosition = 0;
			SendOnSubmit();
			UpdateLabel();
		}

		public override void OnSelect(BaseEventData eventData)
		{
			base.OnSelect(eventData);
			ActivateInputField();
		}

		public override void OnDeselect(BaseEventData eventData)
		{
			DeactivateInputField();
			base.OnDeselect(eventData);
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left) return;
			ActivateInputField();
		}

		public virtual void OnSubmit(BaseEventData eventData)
		{
			if (!IsActive() || !IsInteractable()) return;
			if (!isFocused) ActivateInputField();
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			base.OnPointerDown(eventData);
			if (isFocused)
				caretPosition = GetCharacterIndexFromPosition(eventData);
		}

		private bool MayDrag(PointerEventData eventData)
		{
			return IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left && m_TextComponent != null;
		}

		private bool m_UpdateDrag;

		public virtual void OnBeginDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			m_UpdateDrag = true;
		}

		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData) || !m_UpdateDrag || !isFocused) return;
			selectionFocusPosition = GetCharacterIndexFromPosition(eventData);
		}

		public virtual void OnEndDrag(PointerEventData eventData)
		{
			if (!MayDrag(eventData)) return;
			m_UpdateDrag = false;
		}

		// Index of the character nearest the pointer, from textComponent's last layout.
		private int GetCharacterIndexFromPosition(PointerEventData eventData)
		{
			Vector2 local;
			if (m_TextComponent == null || !RectTransformUtility.ScreenPointToLocalPointInRectangle(m_TextComponent.rectTransform, eventData.position, eventData.pressEventCamera, out local))
				return m_Text.Length;
			TextGenerator gen = m_TextComponent.cachedTextGenerator;
			if (gen.lineCount == 0) return m_Text.Length;
			Vector2 pos = local * m_TextComponent.pixelsPerUnit;
			int line = gen.lineCount - 1;
			for (int i = 0; i < gen.lineCount; i++)
			{
				if (pos.y > gen.lines[i].topY - gen.lines[i].height) { line = i; break; }
			}
			int start = gen.lines[line].startCharIdx;
			int end = line + 1 < gen.lineCount ? gen.lines[line + 1].startCharIdx : gen.characterCount - 1;
			for (int i = start; i < end && i < gen.characterCount; i++)
			{
				UICharInfo ci = gen.characters[i];
				if (pos.x < ci.cursorPos.x + ci.charWidth * 0.5f)
					return Mathf.Clamp(i, 0, m_Text.Length);
			}
			return Mathf.Clamp(end, 0, m_Text.Length);
		}

		public virtual void OnUpdateSelected(BaseEventData eventData)
		{
			if (!isFocused) return;
			// Unity pops the queued events here and feeds each key-down to its key handler. This
			// stub only uses the event, so keys reach the field solely through ProcessEvent.
			eventData.Use();
		}

		// ---- editing ----

		private bool hasSelection { get { return m_CaretPosition != m_CaretSelectPosition; } }

		private void DeleteSelection()
		{
			int a = Math.Min(m_CaretPosition, m_CaretSelectPosition);
			int b = Math.Max(m_CaretPosition, m_CaretSelectPosition);
			m_Text = m_Text.Substring(0, a) + m_Text.Substring(b);
			m_CaretPosition = m_CaretSelectPosition = a;
		}

		/// <summary>Handles one key event while focused (Unity feeds keyboard events through here).</summary>
		public void ProcessEvent(Event e)
		{
			// This stub drops every event while the field is unfocused, and any event whose type
			// is not KeyDown. Unity's ProcessEvent hands the event straight to its key handler.
			if (e == null || !isFocused || e.type != EventType.KeyDown) return;
			// Modifiers are ignored here: Shift never extends the selection with Home, End or the
			// arrows, and there are no Ctrl/Cmd shortcuts for select-all, copy, paste or cut. Up
			// and Down arrows are not handled either. Unity's key handler supports all of these.
			switch (e.keyCode)
			{
				case KeyCode.Backspace:
					if (m_ReadOnly) return;
					if (hasSelection) DeleteSelection();
					else if (m_CaretPosition > 0)
					{
						m_Text = m_Text.Remove(m_CaretPosition - 1, 1);
						m_CaretPosition = m_CaretSelectPosition = m_CaretPosition - 1;
					}
					// onValueChanged fires here even when nothing was deleted, such as Backspace
					// at position 0 with no selection. Unity raises it only after an actual
					// deletion.
					SendOnValueChangedAndUpdateLabel();
					return;
				case KeyCode.Delete:
					if (m_ReadOnly) return;
					if (hasSelection) DeleteSelection();
					else if (m_CaretPosition < m_Text.Length) m_Text = m_Text.Remove(m_CaretPosition, 1);
					// As with Backspace, Delete at the end of the text still raises onValueChanged
					// in this stub, which Unity does not.
					SendOnValueChangedAndUpdateLabel();
					return;
				case KeyCode.Home:
					MoveTextStart(false);
					return;
				case KeyCode.End:
					MoveTextEnd(false);
					return;
				case KeyCode.LeftArrow:
					caretPosition = hasSelection ? Math.Min(m_CaretPosition, m_CaretSelectPosition) : m_CaretSelectPosition - 1;
					return;
				case KeyCode.RightArrow:
					caretPosition = hasSelection ? Math.Max(m_CaretPosition, m_CaretSelectPosition) : m_CaretSelectPosition + 1;
					return;
				case KeyCode.Escape:
					m_WasCanceled = true;
					DeactivateInputField();
					return;
				case KeyCode.Return:
				case KeyCode.KeypadEnter:
					if (m_LineType != LineType.MultiLineNewline)
					{
						DeactivateInputField();
						return;
					}
					break;
			}
			char c = e.character;
			if (c == '\r' || (int)c == 3) c = '\n';
			if (c == 0 || m_ReadOnly) return;
			if (c == '\n' && m_LineType == LineType.SingleLine) return;
			if (c == '\t' && m_LineType == LineType.SingleLine) return;
			Append(c);
		}

		protected virtual void Append(char input)
		{
			if (m_ReadOnly) return;
			if (onValidateInput != null)
				input = onValidateInput(text, m_CaretPosition, input);
			else if (characterValidation != CharacterValidation.None)
				input = Validate(text, m_CaretPosition, input);
			if (input == 0) return;
			if (hasSelection) DeleteSelection();
			if (characterLimit > 0 && m_Text.Length >= characterLimit) return;
			m_Text = m_Text.Insert(m_CaretPosition, input.ToString());
			m_CaretPosition = m_CaretSelectPosition = m_CaretPosition + 1;
			SendOnValueChangedAndUpdateLabel();
		}

		protected char Validate(string text, int pos, char ch)
		{
			if (characterValidation == CharacterValidation.None || !enabled) return ch;
			if (characterValidation == CharacterValidation.Integer || characterValidation == CharacterValidation.Decimal)
			{
				bool cursorBeforeDash = (pos == 0 && text.Length > 0 && text[0] == '-');
				if (!cursorBeforeDash)
				{
					if (ch >= '0' && ch <= '9') return ch;
					if (ch == '-' && pos == 0) return ch;
					if (ch == '.' && characterValidation == CharacterValidation.Decimal && !text.Contains(".")) return ch;
				}
			}
			else if (characterValidation == CharacterValidation.Alphanumeric)
			{
				if (ch >= 'A' && ch <= 'Z') return ch;
				if (ch >= 'a' && ch <= 'z') return ch;
				if (ch >= '0' && ch <= '9') return ch;
			}
			else if (characterValidation == CharacterValidation.Name)
			{
				char lastChar = (text.Length > 0 && pos > 0) ? text[Mathf.Clamp(pos, 0, text.Length) - 1] : ' ';
				if (char.IsLetter(ch))
				{
					if (char.IsLower(ch) && lastChar == ' ') return char.ToUpper(ch);
					if (char.IsUpper(ch) && lastChar != ' ' && lastChar != '\'') return char.ToLower(ch);
					return ch;
				}
				if (ch == '\'' && lastChar != ' ' && lastChar != '\'' && !text.Contains("'")) return ch;
				if (ch == ' ' && lastChar != ' ' && lastChar != '\'') return ch;
			}
			else if (characterValidation == CharacterValidation.EmailAddress)
			{
				if (ch >= 'A' && ch <= 'Z') return ch;
				if (ch >= 'a' && ch <= 'z') return ch;
				if (ch >= '0' && ch <= '9') return ch;
				if (ch == '@' && text.IndexOf('@') == -1) return ch;
				const string kEmailSpecialCharacters = "!#$%&'*+-/=?^_`{|}~";
				if (kEmailSpecialCharacters.IndexOf(ch) != -1) return ch;
				if (ch == '.')
				{
					char lastChar = (text.Length > 0) ? text[Mathf.Clamp(pos, 0, text.Length - 1)] : ' ';
					char nextChar = (text.Length > 0) ? text[Mathf.Clamp(pos + 1, 0, text.Length - 1)] : '\n';
					if (lastChar != '.' && nextChar != '.') return ch;
				}
			}
			return (char)0;
		}

		public void MoveTextEnd(bool shift)
		{
			int position = m_Text.Length;
			if (shift) selectionFocusPosition = position;
			else caretPosition = position;
		}

		public void MoveTextStart(bool shift)
		{
			if (shift) selectionFocusPosition = 0;
			else caretPosition = 0;
		}

		private void SendOnValueChangedAndUpdateLabel()
		{
			if (m_OnValueChanged != null) m_OnValueChanged.Invoke(text);
			UpdateLabel();
		}

		protected void SendOnSubmit()
		{
			if (m_OnEndEdit != null) m_OnEndEdit.Invoke(m_Text);
		}

		public void ForceLabelUpdate()
		{
			UpdateLabel();
		}

		/// <summary>Shows the text (asterisks for passwords) in textComponent and the placeholder while it is empty.</summary>
		protected void UpdateLabel()
		{
			if (m_TextComponent != null && m_TextComponent.font != null)
			{
				string processed = m_Text;
				if (inputType == InputType.Password)
					processed = new string(asteriskChar, m_Text.Length);
				if (m_Placeholder != null)
					m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
				m_TextComponent.text = processed;
			}
			else if (m_Placeholder != null)
				m_Placeholder.enabled = string.IsNullOrEmpty(m_Text);
		}

		public virtual void Rebuild(CanvasUpdate update) { }

		public virtual void LayoutComplete() { }

		public virtual void GraphicUpdateComplete() { }
	}
}
