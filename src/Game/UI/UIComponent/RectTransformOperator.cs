/*
 * Applies size, scale and Z rotation to this object's RectTransform and to every active
 * RectTransform below it at once. The getters read only this object's own values, and Awake
 * records the starting sizeDelta.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
    public class RectTransformOperator : MonoBehaviour {
        private Vector2 _originalSize;
    
        void Awake()
        {
            _originalSize = (transform as RectTransform).sizeDelta;
        }

        public Vector2 Size
        {
            get
            {
                var rectTransform = GetComponent<RectTransform>();
                return rectTransform.sizeDelta;
            }
            set
            {
                // Every rect gets the same absolute sizeDelta, not one relative to its own size,
                // so children of different sizes end up equal.
                RectTransform[] rects = GetComponentsInChildren<RectTransform>();
                foreach (var rect in rects)
                {
                    rect.sizeDelta = value;
                }
            }
        }

        public Vector3 Scale
        {
            get
            {
                var rectTransform = GetComponent<RectTransform>();
                return rectTransform.localScale;
            }
            set
            {
                RectTransform[] rects = GetComponentsInChildren<RectTransform>();
                foreach (var rect in rects)
                {
                    rect.localScale = value;
                }
            }
        }

        public float RotationZ
        {
            get
            {
                var rectTransform = GetComponent<RectTransform>();
                return rectTransform.localRotation.eulerAngles.z;
            }
            set
            {
                var rects = GetComponentsInChildren<RectTransform>();
                foreach (var rect in rects)
                {
                    // The whole local rotation is replaced by a turn about Z, dropping any X or Y
                    // tilt. The getter reports 0 to 360, so setting -90 reads back as 270.
                    rect.localRotation = Quaternion.AngleAxis(value, Vector3.forward);
                }
            }
        }

        public void Align()
        { 
        
        }
    }
}
