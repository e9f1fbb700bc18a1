using DG.Tweening;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
	/// <summary>
	/// Button that shrinks while pressed: ButtonBuilder's "shrink" param. Unlike KScaleButton it
	/// scales relative to its resting scale, and always springs back on release.
	/// </summary>
	public class KShrinkableButton : KButton
	{
		private Vector3 _normalScale = Vector3.one;
		private readonly float shrink_time = 0.1f;
		private readonly float shrink_rate = 0.9f;

		protected override void OnEnable()
		{
			base.OnEnable();
			// The resting scale is re-read on every enable.
			_normalScale = transform.localScale;
		}

		protected override void OnDisable()
		{
			// Hidden while pressed: back to rest, so the next enable reads the resting scale.
			transform.DOKill(false);
			transform.localScale = _normalScale;
			base.OnDisable();
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);

			if (this.IsInteractable())
			{
				transform.DOKill(false);
				transform.DOScale(_normalScale * shrink_rate, shrink_time);
			}
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			base.OnPointerUp(eventData);

			// Restored even if the button was disabled while held, so it is never left shrunk.
			transform.DOKill(false);
			transform.DOScale(_normalScale, shrink_time);
		}
	}
}
