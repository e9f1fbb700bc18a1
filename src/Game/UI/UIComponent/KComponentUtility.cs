using System.Collections.Generic;
using UnityEngine;

namespace Game.UI.UIComponent
{
	/// <summary>
	/// Child lookups shared by the K components. Children are found by name, inactive ones
	/// included.
	/// </summary>
	public static class KComponentUtility
	{
		/// <summary>
		/// An exact path ("a/b") first; a single name not found that way falls back to the nearest
		/// descendant whose name contains it, so "bar" finds "Image_bar".
		/// </summary>
		public static GameObject GetChild(GameObject root, string path)
		{
			if (root == null || string.IsNullOrEmpty(path))
				return null;

			Transform child = root.transform.Find(path);
			if (child != null)
				return child.gameObject;

			if (path.IndexOf('/') < 0)
				return FuzzySeachChild(root, path);
			return null;
		}

		public static T GetChildComponent<T>(GameObject root, string path) where T : Component
		{
			GameObject child = GetChild(root, path);
			return child != null ? child.GetComponent<T>() : null;
		}

		/// <summary>
		/// Returns the component already on the child, or adds one. Null when the child is missing.
		/// </summary>
		public static T AddChildComponent<T>(GameObject root, string path) where T : Component
		{
			GameObject child = GetChild(root, path);
			if (child == null)
				return null;

			T component = child.GetComponent<T>();
			if (component == null)
				component = child.AddComponent<T>();
			return component;
		}

		/// <summary>
		/// Breadth first, so the shallowest descendant whose name contains the fragment wins. The
		/// root itself is not tested. Null when nothing matches.
		/// </summary>
		public static GameObject FuzzySeachChild(GameObject root, string nameFragment)
		{
			if (root == null || string.IsNullOrEmpty(nameFragment))
				return null;

			Queue<Transform> queue = new Queue<Transform>();
			queue.Enqueue(root.transform);
			while (queue.Count > 0)
			{
				Transform parent = queue.Dequeue();
				for (int i = 0; i < parent.childCount; i++)
				{
					Transform child = parent.GetChild(i);
					if (child.name.Contains(nameFragment))
						return child.gameObject;
					queue.Enqueue(child);
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the child's local position, rotation and scale (worldPositionStays false).
		/// </summary>
		public static void AttachToParent(GameObject child, GameObject parent)
		{
			child.transform.SetParent(parent.transform, false);
		}
	}
}
