/*
 * While interactable, the button tweens its RectTransform up to scale 1.05 over 0.2 seconds on
 * press, and back to the scale it had when enabled on release. Each tween first kills any running
 * tween on the transform without completing it, so a release during the press tween takes over
 * from the current scale.
 */
using DG.Tweening;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
    public class KScaleButton : KButton
    {
        private RectTransform rectTransform;
        private Vector3 scale_normal;
        private readonly float scale_time = 0.2f;
        private readonly float scale_press = 1.05f;

        private const int ZOOM_OUT = -1;
        private const int ZOOM_IN = 1;

        protected override void OnEnable()
        {
            base.OnEnable();

            Initialize();
        }

        void Initialize()
        {
            rectTransform = transform as RectTransform;
            // Read on every enable, so the release target is whatever scale the transform has at
            // that moment.
            scale_normal = rectTransform.localScale;
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);

            if (this.IsInteractable())
            {
                Shrink(ZOOM_IN);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            if (this.IsInteractable())
            {
                Shrink(ZOOM_OUT);
            }
        }

        private void Shrink(int zoom)
        {
            if (zoom == ZOOM_IN)
            {
                rectTransform.DOKill(false);
                // The pressed scale is an absolute 1.05 on all axes, not a multiple of
                // scale_normal.
                rectTransform.DOScale(scale_press, scale_time);
            }
            else
            {
                rectTransform.DOKill(false);
                rectTransform.DOScale(scale_normal, scale_time);
            }
        }
    }
}
