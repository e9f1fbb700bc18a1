/*
 * A single row of fragments within a fixed width. DigestElement asks an element for a fragment no
 * wider than the space left, then grows the row's size and places every fragment again.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Game.TextEngine
{
	public class TextLine
	{
		public float LineWidth { get; private set; }
		public GameObject GameObject { get; private set; }

		List<GameObject> _fragmentList;
		int _index;

		public TextLine(float lineWidth, int index)
		{
			LineWidth = lineWidth;
			_index = index;

			CreateGameObject();

			_fragmentList = new List<GameObject>();
		}

		void CreateGameObject()
		{
			GameObject = new GameObject(GetTextLineName());

			GameObjectHelper.AddTopLeftRectTransform(GameObject, Vector2.zero, Vector2.zero);
		}

		string GetTextLineName()
		{
			return string.Format("textLine_{0}", _index++);
		}

		public bool DigestElement(Element element)
		{
			// A null element means none is left, and returning false ends the line.
			if (element == null)
				return false;

			GameObject fragment = element.GetFragmentGameObject(GetAvailableWidth());

			if (fragment != null)
			{
				// The size is refreshed before AddFragment because placement uses the new
				// ActualHeight.
				RefreshActualSize(fragment);

				AddFragment(fragment);

				return true;
			}

			return false;
		}

		protected virtual void AddFragment(GameObject fragment)
		{
			GameObjectHelper.AttachToParent(fragment, GameObject);

			_fragmentList.Add(fragment);

			float last_x = 0;

			for (int i = 0; i < _fragmentList.Count; i++)
			{
				GameObject go = _fragmentList[i];
				RectTransform rectTransform = go.GetComponent<RectTransform>();
				// Fragments sit left to right. Setting y to fragment height minus row height
				// aligns their bottoms, so a 20-high fragment in a 30-high row sits at -10.
				GameObjectHelper.PositionRectTransform(go, new Vector2(last_x, rectTransform.sizeDelta.y - ActualHeight));
				last_x += rectTransform.sizeDelta.x;
			}
		}

		float GetAvailableWidth()
		{
			return LineWidth - ActualWidth;
		}

		public virtual float ActualWidth { get; private set;}

		public virtual float ActualHeight { get; private set; }

		void RefreshActualSize(GameObject fragment)
		{
			RectTransform rectTransform = fragment.GetComponent<RectTransform>();
			// Width grows by each fragment, while height is the tallest fragment so far.
			ActualWidth += rectTransform.sizeDelta.x;
			if (rectTransform.sizeDelta.y > ActualHeight)
			{
				ActualHeight = rectTransform.sizeDelta.y;
			}
			GameObjectHelper.ResizeRectTransform(GameObject, new Vector2(ActualWidth, ActualHeight));
		}

	}
}
