/*
 * Element for a piece of content matched as a graphic. It reports a zero size and counts as
 * finished once it is given room.
 */
using UnityEngine;

namespace Game.TextEngine
{
	public partial class GraphicElement : Element
	{
		int _fragmentIndex;
		bool _isFinished;

		public GraphicElement(string content, TextGenerationSettings textGenerationSettings, int index)
		: base(content, textGenerationSettings, index)
		{ }

		protected override string GetFragmentName()
		{
			return string.Format("graphicFragment_{0}_{1}", _elementIndex.ToString(), _fragmentIndex.ToString());
		}

		protected override Vector2 GetFragmentSize()
		{
			return Vector2.zero;
		}

		/// <summary>
		/// Sets the finished flag as a side effect. With a zero size, any width of zero or more
		/// counts as enough.
		/// </summary>
		protected bool HasEnoughSpace(float availableWidth)
		{
			_isFinished = availableWidth >= GetFragmentSize().x;

			return _isFinished;
		}

		public override bool IsFinished
		{
			get { return _isFinished; }
		}

	}
}
