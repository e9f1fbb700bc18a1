/*
 * A Button that, after the base Awake, adds a KButtonHitArea only when the object has no Graphic
 * yet, so an existing Image is kept.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Game.UI.UIComponent
{
    // 不可见的按钮
    // 当一个游戏物体只有Button但没有Image是无法接收事件的
    // 自动添加一个不可见的KButtonHitArea游戏物体来接收事件
    public class KDummyButton : Button
    {
        public KDummyButton()
        {
        }

        protected override void Awake()
        {
            base.Awake();
            if( gameObject.GetComponent<Graphic>() == null )
            {
                gameObject.AddComponent<KButtonHitArea>();
            }
        }
    }
}
