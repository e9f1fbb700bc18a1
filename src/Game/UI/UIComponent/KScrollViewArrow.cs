namespace Game.UI.UIComponent
{
	using UnityEngine;

	/// <summary>
	/// "More content" hints of a KScrollView: the arrow toward the start ("arrowPrev") shows while
	/// the view is scrolled away from the start, the one toward the end ("arrowNext") while content
	/// remains past the view.
	/// </summary>
	public class KScrollViewArrow : KContainer
	{
		/// <summary>
		/// Normalized positions within this distance of an end count as at that end.
		/// </summary>
		private const float EDGE = 0.01f;

		private GameObject _arrowPrev;
		private GameObject _arrowNext;

		protected override void Awake()
		{
			base.Awake();
			_arrowPrev = KComponentUtility.FuzzySeachChild(this.gameObject, "arrowPrev");
			_arrowNext = KComponentUtility.FuzzySeachChild(this.gameObject, "arrowNext");
			if (_arrowPrev == null)
				Debugger.LogWarning("Container_arrow中缺少arrowPrev");
			if (_arrowNext == null)
				Debugger.LogWarning("Container_arrow中缺少arrowNext");
		}

		/// <summary>
		/// Horizontal: x 0 is the left end, 1 the right end. Vertical (ScrollRect's convention): y 1
		/// is the top, 0 the bottom. Example, vertical at y = 1: prev hidden, next shown.
		/// </summary>
		public void Refresh(Vector2 normalizedPosition, KScrollView.KScrollViewDirection direction)
		{
			bool showPrev;
			bool showNext;
			if (direction == KScrollView.KScrollViewDirection.horizontal)
			{
				showPrev = normalizedPosition.x > EDGE;
				showNext = normalizedPosition.x < 1f - EDGE;
			}
			else
			{
				showPrev = normalizedPosition.y < 1f - EDGE;
				showNext = normalizedPosition.y > EDGE;
			}

			if (_arrowPrev != null)
				_arrowPrev.SetActive(showPrev);
			if (_arrowNext != null)
				_arrowNext.SetActive(showNext);
		}
	}
}
