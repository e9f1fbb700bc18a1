/*
 * Lays out a string as rows of UI objects within a fixed width. show clears earlier state, then
 * Build splits the content into a queue of text and graphic elements and creates the block object.
 * Build then fills TextLines one after another, each taking fragments from the current element
 * until it has no room left. DoLayout stacks the lines and sizes the block. With rich text on, the
 * content must have balanced tags, and each text element is wrapped so its tags close within it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Game.TextEngine
{
	public class TextBlock
	{
		int _line_index;
		int _element_index;
		static int _index = 0;

		public string Content { get; private set; }
		public Regex GraphicPattern { get; private set; }
		public GameObject GameObject { get; private set; }

		protected HtmlHelper _htmlHelper;
		protected Queue<Element> _elementQueue;
		protected Element _currentElement;
		protected TextGenerationSettings _textGenerationSettings = new TextGenerationSettings();
		protected List<TextLine> _lineList;
		protected float _blockWidth;

		public TextBlock(Regex graphicPattern, float blockWidth, FontData fontData, Color fontColor)
		{
			GraphicPattern = graphicPattern;

			RefreshTextGenerationSettings(fontData, fontColor);

			_lineList = new List<TextLine>();

			_blockWidth = blockWidth;
		}

		void RefreshTextGenerationSettings(FontData fontData, Color fontColor)
		{
			_textGenerationSettings.textAnchor = fontData.alignment;
			_textGenerationSettings.color = fontColor;
			_textGenerationSettings.pivot = new Vector2(0f, 1f);
			_textGenerationSettings.richText = fontData.richText;
			_textGenerationSettings.font = fontData.font;
			_textGenerationSettings.fontSize = fontData.fontSize;
			_textGenerationSettings.fontStyle = fontData.fontStyle;
			_textGenerationSettings.horizontalOverflow = HorizontalWrapMode.Overflow;
			_textGenerationSettings.verticalOverflow = VerticalWrapMode.Overflow;
			_textGenerationSettings.generateOutOfBounds = true;
			_textGenerationSettings.lineSpacing = fontData.lineSpacing;
			// Overflow plus an int.MaxValue extent stops TextGenerator from wrapping, so a text
			// element is measured as one unbroken row. The row height, fontSize times (1 plus
			// lineSpacing), matches TextElement.GetFragmentHeight.
			_textGenerationSettings.generationExtents = new Vector2(int.MaxValue, fontData.fontSize * (1f + _textGenerationSettings.lineSpacing));
		}

		public void SetBlockWidth(float blockWidth)
		{
			_blockWidth = blockWidth;
		}

		public void SetFontColor(Color fontColor)
		{
			_textGenerationSettings.color = fontColor;
		}

		public void show(string content)
		{
			clear();
			Content = content;
			Build();
		}

		public void clear()
		{
			_index = 0;
			_line_index = 0;
			_element_index = 0;

			_htmlHelper = null;
			_currentElement = null;

			if (_lineList != null)
				_lineList.Clear();

			if (_elementQueue != null)
				_elementQueue.Clear();

			if (GameObject != null)
			{
				Object.Destroy(GameObject);
				GameObject = null;
			}
		}

		void Build()
		{
			// The queue must be filled before lines are built, and the block object must exist
			// before DigestContent attaches lines to it.
			ParseContent();
			CreateGameObject();
			DigestContent();
		}

		void CreateGameObject()
		{
			GameObject = new GameObject(GetTextBlockName());
			GameObjectHelper.AddTopLeftRectTransform(GameObject, Vector2.zero, Vector2.zero);
		}

		protected virtual string GetTextBlockName()
		{
			string go_name = "textBlock_{0}";
			return string.Format(go_name, (_index++).ToString());
		}

		void ParseContent()
		{
			_elementQueue = new Queue<Element>();
			_htmlHelper = new HtmlHelper();

			ValidateContent(Content);

			int next = 0;
			string match_value, element_content;
			// Each match splits off the text before it as a TextElement (skipped when empty) and
			// the match itself as a GraphicElement. For "ab[x]cd" with a pattern matching "[x]",
			// the queue holds "ab", "[x]" and "cd" with indices 0, 1 and 2.
			while ( GraphicPattern.IsMatch(Content, next) )
			{
				match_value = GraphicPattern.Match(Content, next).Value;
				int length = Content.IndexOf(match_value, next);
				element_content = Content.Substring(next, length - next);

				if (element_content.Length > 0)
				{
					_elementQueue.Enqueue(CreateTextElement(element_content,
																			_textGenerationSettings,
																			_element_index++));
				}
				_elementQueue.Enqueue(CreateGraphicElement(match_value,
																		_textGenerationSettings,
																		_element_index++));

				next = length + match_value.Length;
			}

			element_content = Content.Substring(next);

			if (element_content.Length > 0)
			{
				_elementQueue.Enqueue(CreateTextElement(element_content,
																		_textGenerationSettings,
																		_element_index++));
			}
		}

		void ValidateContent(string content)
		{
			// Throws when rich text is on and the tags in Content are unbalanced. HtmlHelper logs
			// each unmatched tag before this happens.
			if (_textGenerationSettings.richText)
			{
				if (!_htmlHelper.Validate(Content))
				{
					throw new System.Exception("Html validation failed!!");
				}
			}
		}

		protected virtual TextElement CreateTextElement(string elementContent, TextGenerationSettings textGenerationSettings, int index)
		{
			elementContent = PolishTextElementContent(elementContent);

			return new TextElement(elementContent, textGenerationSettings, index);
		}

		string PolishTextElementContent(string elementContent)
		{
			if (!_textGenerationSettings.richText)
				return elementContent;

			// Reopens tags left open by earlier text and closes those this piece leaves open. With
			// "<b>ab" and "cd</b>" around a graphic, the text elements become "<b>ab</b>" and
			// "<b>cd</b>".
			string left_tag = _htmlHelper.GetLeftTag();

			_htmlHelper.UpdateTagMatchStack(elementContent);

			string right_tag = _htmlHelper.GetRightTag();

			string polished_element_content = left_tag + elementContent + right_tag;

			return polished_element_content;
		}

		protected virtual GraphicElement CreateGraphicElement(string elementContent, TextGenerationSettings textGenerationSettings, int index)
		{
			return new GraphicElement(elementContent, textGenerationSettings, index);
		}

		protected virtual void DigestContent()
		{
			// The inner loop feeds elements into one line until DigestElement returns false,
			// either because no fragment fits or because the queue is empty. The outer loop then
			// starts a new line while an element remains.
			while ( GetCurrentElement() != null )
			{
				TextLine textLine = CreateTextLine();

				while ( textLine.DigestElement(GetCurrentElement()) );

				GameObjectHelper.AttachToParent(textLine.GameObject, GameObject);
				// SetParent keeps the world transform by default, which can change the line's
				// scale under a scaled parent, so the scale is reset to one.
				GameObjectHelper.ScaleRectTransform(textLine.GameObject, Vector3.one);

				_lineList.Add(textLine);
			}

			DoLayout();
		}

		protected virtual TextLine CreateTextLine()
		{
			return new TextLine(_blockWidth, _line_index++);
		}

		Element GetCurrentElement()
		{
			// Moves to the next queued element only once the current one is finished. An
			// unfinished element is returned again so its remainder goes on the next line, and
			// null means all content has been consumed.
			if (_elementQueue != null
				&& _elementQueue.Count > 0
				&& (_currentElement == null || _currentElement.IsFinished) )
			{
				_currentElement = _elementQueue.Dequeue();
				return _currentElement;
			}

			if (_currentElement != null
				&& !_currentElement.IsFinished)
			{
				return _currentElement;
			}

			return null;
		}

		protected virtual void DoLayout()
		{
			float max_width = 0;
			float last_y = 0;
			// Lines stack downward from the block's top edge. With heights 30 and 20 they sit at y
			// 0 and -30, and the block becomes as wide as the widest line and 50 high.
			for (int i = 0, len = _lineList.Count; i < len; i++)
			{
				TextLine line = _lineList[i];
				GameObjectHelper.PositionRectTransform(line.GameObject, new Vector2(0, last_y));
				last_y -= line.ActualHeight;
				if (line.ActualWidth > max_width)
				{
					max_width = line.ActualWidth;
				}
			}

			RectTransform rectTransform = GameObject.GetComponent<RectTransform>();
			rectTransform.sizeDelta = new Vector2(max_width, -last_y);
		}
	}
}
