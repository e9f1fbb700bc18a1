/*
 * Builds its GameObject in Awake with the builder that ComponentBuilder.GetBuilder returns for the
 * object's name, so renaming the object changes which builder runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Game.UI.UIComponent
{
    // 延时构建组件，
    public class KDeferredComponent : MonoBehaviour
    {
        public KDeferredComponent()
        {
        }

        protected void Awake()
        {
            Build();
        }

        private void Build()
        {
            ComponentBuilder builder = ComponentBuilder.GetBuilder(gameObject.name);
            builder.Build( gameObject, false );
        }
    }
}
