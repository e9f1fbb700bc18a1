/*
 * Abstract base for pieces of content that a line consumes in fragments. Each fragment is built to
 * fit a given width, and IsFinished reports when no content is left.
 */
using UnityEngine;

namespace Game.TextEngine
{
	public abstract class Element
	{
		protected int _elementIndex;
		protected TextGenerationSettings _textGenerationSettings;

		public string Content { get; protected set; }

		public Element(string content, TextGenerationSettings textGenerationSettings, int index)
		{
			Content = content;

			_textGenerationSettings = textGenerationSettings;
			_elementIndex = index;
		}

		public abstract GameObject GetFragmentGameObject(float availableWidth);

		protected abstract string GetFragmentName();

		protected abstract Vector2 GetFragmentSize();

		public abstract bool IsFinished { get; }
	}
}
