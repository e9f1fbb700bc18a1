/*
 * Static RectTransform helpers used by the block, line and fragment objects of the text engine.
 * Objects get a top-left pivot and anchors when created, and are then resized, moved, rescaled or
 * reparented through these helpers.
 */
using UnityEngine;

namespace Game.TextEngine
{
	public class GameObjectHelper
	{
		public GameObjectHelper ()
		{
		}

		/// <summary>
		/// Putting the pivot and both anchors at (0,1) makes anchoredPosition an offset from the
		/// parent's top-left corner. Lower rows therefore use negative y.
		/// </summary>
		public static RectTransform AddTopLeftRectTransform(GameObject go, Vector2 position, Vector2 size)
		{
			RectTransform r_t = go.AddComponent<RectTransform>();
			r_t.pivot = new Vector2(0f, 1f);
			r_t.anchorMin = new Vector2(0f, 1f);
			r_t.anchorMax = new Vector2(0f, 1f);
			r_t.sizeDelta = size;
			r_t.anchoredPosition = position;
			r_t.localScale = new Vector3(1f, 1f, 1f);
			return r_t;
		}

		public static void ResizeRectTransform(GameObject go, Vector2 size)
		{
			RectTransform r_t = go.GetComponent<RectTransform>();
			r_t.sizeDelta = size;
		}

		public static void PositionRectTransform(GameObject go, Vector2 position)
		{
			RectTransform r_t = go.GetComponent<RectTransform>();
			r_t.anchoredPosition = position;
		}

		public static void ScaleRectTransform(GameObject go, Vector3 scale)
		{
			RectTransform r_t = go.GetComponent<RectTransform>();
			r_t.localScale = scale;
		}

		public static void AttachToParent(GameObject child, GameObject parent)
		{
			child.transform.SetParent(parent.transform);
		}
	}
}
