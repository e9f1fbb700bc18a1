/*
 * Text element that hands out its content one row-piece at a time. The constructor runs a
 * TextGenerator over the whole content. GetFragmentContent then walks the character widths from
 * where the last fragment ended, stopping when the next character would not fit or a newline is
 * met. GetFragmentGameObject turns each piece into a Text object sized to it, or returns null when
 * nothing fits, which ends the line.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.TextEngine
{
	public class TextElement : Element
	{
		int _fragmentIndex;
		int _lastCharIndex;
		float _fragmentWidth;

		TextGenerator _textGenerator;
		HtmlHelper _htmlHelper;

		protected string GetFragmentContent(float availableWidth)
		{
			string fragmentContent = string.Empty;
			_fragmentWidth = 0f;

			int end = _lastCharIndex;

			// With width 100 and characters 30 wide, three characters are taken (90 wide) and the
			// loop stops because the fourth would reach 120. A newline sets the width to the full
			// available width, so the line counts as full, and the newline is consumed without
			// being copied into the fragment.
			while (end < Content.Length && _fragmentWidth < availableWidth )
			{
				if (IsLineBreak(end))
				{
					_fragmentWidth = availableWidth;
					end += 1;
					break;
				}

				// Non-space characters whose first two vertices share an x position are passed
				// over without adding width, but they stay in the fragment text.
				if (!IsValidateChar(end))
				{
					end += 1;
					continue;
				}

				float char_width = _textGenerator.characters[end].charWidth;

				// The width of a single character is capped at the font size.
				if ( char_width > _textGenerationSettings.fontSize)
				{
					char_width = _textGenerationSettings.fontSize;
				}

				if (_fragmentWidth + char_width > availableWidth)
					break;

				_fragmentWidth += char_width;
				end += 1;
			}

			// When not even one character fits, end stays where it was, so an empty string is
			// returned and _lastCharIndex does not move.
			if ( end != _lastCharIndex )
			{
				int last = end;
				if ( IsLineBreak(end-1) )
				{
					last = end - 1;
				}
				fragmentContent = Content.Substring(_lastCharIndex, last - _lastCharIndex);

				_lastCharIndex = end;
			}
			return fragmentContent;
		}

		bool IsValidateChar(int index)
		{
			if (IsBlank(index))
			{
				return true;
			}
			UIVertex v0 = _textGenerator.verts[index * 4];
			UIVertex v1 = _textGenerator.verts[index * 4 + 1];

			if (v1.position.x - v0.position.x == 0)
			{
				return false;
			}
			return true;
		}

		bool IsBlank(int index)
		{
			if ( Content.Substring(index, 1) == " " )
			{
				return true;
			}
			return false;
		}

		bool IsLineBreak(int index)
		{
			if ( Content.Substring(index, 1) == "\n" )
			{
				return true;
			}
			return false;
		}

		protected override string GetFragmentName()
		{
			string go_name = "textFragment_{0}_{1}";
			return string.Format(go_name, _elementIndex.ToString(), (_fragmentIndex++).ToString());
		}

		protected override Vector2 GetFragmentSize()
		{
			float fragmentHeight = GetFragmentHeight();
			return new Vector2(_fragmentWidth, fragmentHeight);
		}

		protected float GetFragmentHeight()
		{
			return _textGenerationSettings.fontSize * (1f + _textGenerationSettings.lineSpacing);
		}

		public override bool IsFinished
		{
			get { return _lastCharIndex == Content.Length; }
		}

		public TextElement(string content, TextGenerationSettings textGenerationSettings, int index)
		: base(content, textGenerationSettings, index)
		{
			// The generator is filled once here with the whole content, and GetFragmentContent
			// indexes its characters and vertices by positions in Content.
			_textGenerator = new TextGenerator();
			_textGenerator.Populate(Content, textGenerationSettings);
			_htmlHelper = new HtmlHelper();
		}

		public override GameObject GetFragmentGameObject(float availableWidth)
		{
			string fragmentContent = GetFragmentContent(availableWidth);

			if (string.IsNullOrEmpty(fragmentContent))
				return null;

			GameObject go = new GameObject(GetFragmentName());

			GameObjectHelper.AddTopLeftRectTransform(go, Vector2.zero, GetFragmentSize());

			AddTextComponent(go, fragmentContent);

			return go;
		}

		void AddTextComponent(GameObject go, string content)
		{
			Text text = go.AddComponent<Text>();
			text.alignment = _textGenerationSettings.textAnchor;
			text.color = _textGenerationSettings.color;
			text.font = _textGenerationSettings.font;
			text.fontSize = _textGenerationSettings.fontSize;
			text.fontStyle = _textGenerationSettings.fontStyle;
			text.lineSpacing = _textGenerationSettings.lineSpacing;
			text.supportRichText = _textGenerationSettings.richText;
			text.horizontalOverflow = _textGenerationSettings.horizontalOverflow;
			text.verticalOverflow = _textGenerationSettings.verticalOverflow;
			string leftTag = string.Empty, rightTag = string.Empty;
			// This element's own HtmlHelper tracks open tags across its fragments. A tag opened in
			// one fragment is reopened at the start of the next and closed at the end of each.
			if ( text.supportRichText )
			{
				leftTag = _htmlHelper.GetLeftTag();

				_htmlHelper.UpdateTagMatchStack(content);

				rightTag = _htmlHelper.GetRightTag();
			}
			text.text = string.Format("{0}{1}{2}", leftTag, content, rightTag);

			RectTransform r_t = go.GetComponent<RectTransform>();
			float width = _fragmentWidth;
			// Uses the narrower of the measured width and the Text's preferred width, so a
			// fragment rect is never wider than its rendered text; a fragment ended by a newline
			// keeps the full width forced there, so the line counts as full.
			if (width > text.preferredWidth && !IsLineBreak(_lastCharIndex - 1))
			{
				width = text.preferredWidth;
			}
			r_t.sizeDelta = new Vector2(width, GetFragmentHeight());
		}
	}
}
