/*
 * A Graphic that draws nothing: its dirty-marking overrides do nothing and its mesh is cleared, so
 * it can receive UI raycasts without rendering.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    public class KButtonHitArea : Graphic
    {
        public KButtonHitArea()
        {
        }

        public override void SetAllDirty()
        {
        }

        public override void SetLayoutDirty()
        {
        }

        public override void SetVerticesDirty()
        {
        }

        public override void SetMaterialDirty()
        {
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }
    }
}
