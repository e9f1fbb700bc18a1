using UnityEngine;

namespace Game.TextEngine
{
	public partial class GraphicElement
	{
		/// <summary>
		/// A plain graphic marker: an empty placeholder of GetFragmentSize, or null when it does not
		/// fit in availableWidth (then it stays unfinished and moves to the next line).
		/// </summary>
		public override GameObject GetFragmentGameObject(float availableWidth)
		{
			if (!HasEnoughSpace(availableWidth))
				return null;

			GameObject go = new GameObject(GetFragmentName());

			GameObjectHelper.AddTopLeftRectTransform(go, Vector2.zero, GetFragmentSize());

			return go;
		}
	}
}
