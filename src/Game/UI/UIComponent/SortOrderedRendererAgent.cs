/*
 * Numbers UI layers by hierarchy position, so later objects under UI_ROOT draw over earlier ones.
 * Awake and OnEnable only raise a shared flag. The first agent to run LateUpdate afterwards clears
 * the flag and renumbers every active agent under UI_ROOT once, batching any number of requests in
 * a frame. Each agent writes its number to its own Canvas, or else to the renderers it found in
 * Awake.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.UI.UIComponent
{
    public class SortOrderedRendererAgent : MonoBehaviour
    {
        /// <summary>
        /// Must be assigned before the first rebuild; otherwise the rebuild logs an error and is
        /// dropped until the next request.
        /// </summary>
        public static GameObject UI_ROOT;

        public int order;

        static int _order = 0;
        static bool _isRefreshAll = false;

        static ObjectPool<List<SortOrderedRendererAgent>> _agentListPool = new ObjectPool<List<SortOrderedRendererAgent>>(null, l => l.Clear());

        Canvas _canvas;

        Renderer[] _renderers;

        protected void Awake()
        {
            this.InitCanvas();
            this.InitRenderers();
            RebuildAll();
        }

        void InitCanvas()
        {
            _canvas = GetComponent<Canvas>();

            if (_canvas != null)
            {
                _canvas.overrideSorting = true;
            }
        }

        void InitRenderers()
        {
            _renderers = GetComponentsInChildren<Renderer>();
        }

        protected void OnEnable()
        {
            RebuildAll();
        }

        protected void LateUpdate()
        {
            if (_isRefreshAll)
            {
                _isRefreshAll = false;

                DoRebuildAll();
            }
        }

        void Refresh()
        {
            // Takes the next shared counter value, so three active agents get 0, 1 and 2 in
            // traversal order.
            order = _order++;

            if (_canvas != null)
            {
                _canvas.sortingOrder = order;
            }
            else if (_renderers != null)
            {

                // The renderer list is captured once in Awake, so renderers added later keep their
                // old order.
                for (int i = 0; i < _renderers.Length; i++)
                {
                    _renderers[i].sortingOrder = order;
                }
            }
        }

        public static void RebuildAll()
        {
            _isRefreshAll = true;
        }

        static void DoRebuildAll()
        {
            if (UI_ROOT == null)
            {
                Debug.LogError("必须设定UI根节点！");
                return;
            }

            _order = 0;

            List<SortOrderedRendererAgent> agents = _agentListPool.Get();
            UI_ROOT.GetComponentsInChildren(false, agents);

            for (int i = 0; i < agents.Count; i++)
            {
                agents[i].Refresh();
            }

            _agentListPool.Release(agents);
        }
    }

}
