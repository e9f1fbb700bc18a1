/*
 * Turns a size or scale value into the fill amount of child ImageWrapper images, so a filled bar
 * can be driven like a resized rect. Awake saves the starting sizeDelta as the full size and takes
 * the fill method from the first ImageWrapper found. Both setters then give every ImageWrapper
 * below the same ratio on that axis, and Align shifts child rects by the unfilled share.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    public class FilledImageOperator : MonoBehaviour {
        private Vector2 _originalSize;
        private Vector2 _size;

        private Vector3 _scale;

        private Image.FillMethod _fillMethod;

        void Awake()
        {
            _originalSize = (transform as RectTransform).sizeDelta;
            _size = _originalSize;

            var temp = GetComponentInChildren<ImageWrapper>();
            _fillMethod = temp.fillMethod;
        }

        public Vector2 Size
        {
            get { return _size; }
            set
            {
                _size = value;
                ImageWrapper[] images = GetComponentsInChildren<ImageWrapper>();
                foreach (var t in images)
                {
                    // The ratio is measured against the size saved in Awake: with an original
                    // width of 200 and a Size.x of 50, a horizontal fill gets 0.25. Other fill
                    // methods leave fillAmount untouched.
                    if (_fillMethod == Image.FillMethod.Horizontal)
                        t.fillAmount = _size.x / _originalSize.x;
                    else if (_fillMethod == Image.FillMethod.Vertical)
                        t.fillAmount = _size.y / _originalSize.y;
                }
            }
        }

        public Vector3 Scale
        {
            get { return _scale; }
            set
            {
                _scale = value;
                ImageWrapper[] images = GetComponentsInChildren<ImageWrapper>();
                foreach (var t in images)
                {
                    if (_fillMethod == Image.FillMethod.Horizontal)
                        t.fillAmount = _scale.x;
                    else if (_fillMethod == Image.FillMethod.Vertical)
                        t.fillAmount = _scale.y;
                }
            }
        }

        public void Align()
        {
            RectTransform[] rectTransforms = GetComponentsInChildren<RectTransform>();
            foreach (var rectTransform in rectTransforms)
            {
                var imageWrapper = rectTransform.GetComponent<ImageWrapper>();
                var pos = rectTransform.anchoredPosition;

                // With an original width of 200 and a Scale.x of 0.25, fill origin 1 puts the
                // child at x = -150. Origin 0 sets y the same way. Before any Scale is set, the
                // factor is 1 - 0.
                if (imageWrapper.fillOrigin == 1) //right
                {
                    pos.x = -_originalSize.x * (1 - _scale.x);
                }
                if (imageWrapper.fillOrigin == 0)
                {
                    pos.y = _originalSize.y * (1 - _scale.y);
                }
                rectTransform.anchoredPosition = pos;
            }
        }
    }
}
