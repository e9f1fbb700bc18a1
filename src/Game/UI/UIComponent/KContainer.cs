/*
 * A container behaviour that finds or adds children by path through KComponentUtility, toggles its
 * own active flag, and can resize itself to enclose its active children.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Game.UI.UIComponent
{
	// 内容容器
	public class KContainer : UIBehaviour, IKContainer
	{
        public KContainer()
        {
        }

        public GameObject GetChild(string path)
        {
            return KComponentUtility.GetChild( this.gameObject, path );
        }

        public T GetChildComponent<T>(string path) where T:Component
        {
            return KComponentUtility.GetChildComponent<T>( this.gameObject, path );
        }

        public T AddChildComponent<T>(string path) where T : Component
        {
            return KComponentUtility.AddChildComponent<T>(this.gameObject, path);
        }

        /// <summary>
        /// Reads activeSelf, so it reports true even while a parent is inactive.
        /// </summary>
        public bool Visible
        {
            get
            {
                return gameObject.activeSelf;
            }
            set
            {
                gameObject.SetActive( value );
            }
        }

        // 计算自己的尺寸需求
        public void RecalculateSize()
        {
            // Width is the furthest right edge (x + width) and height is the furthest drop (height
            // - y) among active children, which suits children placed downward with negative y.
            // For example, a child at (10, -5) sized 100x40 gives 110 by 45. With no active
            // children the size becomes zero, and every child needs a RectTransform.
            RectTransform rt = this.GetComponent<RectTransform>();
            float width = 0;
            float height = 0;
            for( int i=0; i<transform.childCount; ++i )
            {
                RectTransform childRT = this.transform.GetChild( i ).GetComponent<RectTransform>();
                if( childRT.gameObject.activeSelf == false )
                    continue;
                
                Vector2 pos = childRT.anchoredPosition;
                Vector2 size = childRT.sizeDelta;
                if( width < (pos.x + size.x) )
                   width = pos.x + size.x;
                if( height < (size.y - pos.y ) )
                   height = size.y - pos.y ;
            }

            rt.sizeDelta = new Vector2( width, height );
        }
    }
}
