/*
 * Keeps one KToggle selected at a time and reports selection changes as indices. Awake attaches
 * each direct child KToggle to the group and listens to its value changes; RegisterToggle and
 * UnregisterToggle do the same for toggles added or removed later. Indices are positions among the
 * currently active KToggle descendants, recomputed from the hierarchy on each lookup. The stored
 * selected index is reapplied whenever the group is enabled.
 */
namespace Game.UI.UIComponent
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    /// <summary>
    /// 作用于toggle菜单, 一个toggle选中,其余的toggle都会变为非选中状态
    /// </summary>
    public class KToggleGroup : ToggleGroup,IKContainer
    {
        /// <summary>
        /// Shared scratch lists for hierarchy lookups. Each list is cleared on release, so a
        /// borrowed list starts empty.
        /// </summary>
        private static ObjectPool<List<KToggle>> POOL = new ObjectPool<List<KToggle>>(null, list => list.Clear());

        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        private int _selectedIndex = -1;
        private KComponentEvent<KToggleGroup, int> _onSelectedIndexChanged;
        private KComponentEvent<KToggleGroup, int> _onUnSelectedIndexChanged;

        /// <summary>
        /// 被选中事件
        /// </summary>
        public KComponentEvent<KToggleGroup, int> onSelectedIndexChanged
        {
            get { return KComponentEvent<KToggleGroup, int>.GetEvent(ref _onSelectedIndexChanged); }
        }

        /// <summary>
        /// 被取消选中事件
        /// </summary>
        public KComponentEvent<KToggleGroup, int> onUnSelectedIndexChanged
        {
            get { return KComponentEvent<KToggleGroup, int>.GetEvent(ref _onUnSelectedIndexChanged); }
        }

        protected override void Awake()
        {
            base.Awake();
            this.Initialize();
        }

        private void Initialize()
        {
            for (int i = 0; i < this.transform.childCount; i++)
            {
                var toggle = this.transform.GetChild(i).GetComponent<KToggle>();
                if (toggle != null)
                {
                    toggle.group = this;
                    toggle.onValueChanged.AddListener(this.OnToggleValueChanged);
                }
            }
            // With switch-off disallowed, clicking the selected toggle cannot leave the group with
            // none on.
            this.allowSwitchOff = false;
        }

        /// <summary>
        /// Toggle值改变
        /// 无论是否保持开启状态，被动都会trigger此Event
        /// </summary>
        /// <param name="target"></param>
        /// <param name="isOn"></param>
        private void OnToggleValueChanged(KToggle target, bool isOn)
        {
            // The selected event fires only when the index actually changes, while every
            // switch-off reports its index through the unselected event.
            if (isOn)
            {
                //isOn才为真的选中返回
                int preSelectedIndex = this._selectedIndex;
                _selectedIndex = this.GetToggleIndex(target);
                if (_selectedIndex != preSelectedIndex)
                {
                    KComponentEvent<KToggleGroup, int>.InvokeEvent(_onSelectedIndexChanged, this, _selectedIndex);
                }
            }
            else
            {
                KComponentEvent<KToggleGroup, int>.InvokeEvent(_onUnSelectedIndexChanged, this, this.GetToggleIndex(target));
            }
        }

        private int GetToggleIndex(KToggle target)
        {
            int index = -1;
            List<KToggle> toggles = POOL.Get();
            // Only active toggles are listed, in hierarchy order. Hiding a toggle therefore shifts
            // the indices of those after it, and an inactive target returns -1.
            this.GetComponentsInChildren(false, toggles);
            for (int i = 0, count = toggles.Count; i < count; ++i)
            {
                if (toggles[i] == target)
                {
                    index = i;
                    break;
                }
            }
            POOL.Release(toggles);
            return index;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Reapplies the remembered selection each time the group is enabled; with -1 it only
            // switches toggles off.
            this.TurnOnSelection(this._selectedIndex);
        }

        /// <summary>
        /// Turns the chosen toggle on before switching the others off, so one toggle is already on
        /// when the rest are cleared. An index of -1, or one past the end, turns nothing on.
        /// </summary>
        private void TurnOnSelection(int selectindex)
        {
            List<KToggle> toggles = POOL.Get();
            this.GetComponentsInChildren(false, toggles);
            //如果制定了selectedindex的索引，先开启该索引toggle
            for (int i = 0; i < toggles.Count; i++)
            {
                if (i == selectindex)
                    toggles[i].isOn = true;
            }
            //其余关闭toggle。如果奖toggle放在IndividualController内部，望注意删除一处代码
            for (int i = 0; i < toggles.Count; i++)
            {
                if (toggles[i].isOn && i != selectindex)
                    toggles[i].isOn = false;
            }

            POOL.Release(toggles);
        }

        /// <summary>
        /// 选中索引
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                // The field is updated before the toggles. When the chosen toggle reports turning
                // on, its index already equals _selectedIndex, so onSelectedIndexChanged is not
                // raised: setting 2 while 0 is selected stores 2 first, and the handler then sees
                // 2 == 2. Setting the same value again does nothing.
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    this.TurnOnSelection(value);
                }
            }

            get { return _selectedIndex; }
        }

        public GameObject GetChild(string path)
        {
            return KComponentUtility.GetChild(this.gameObject, path);
        }

        public T GetChildComponent<T>(string path) where T : Component
        {
            return KComponentUtility.GetChildComponent<T>(this.gameObject, path);
        }

        public T AddChildComponent<T>(string path) where T : Component
        {
            return KComponentUtility.AddChildComponent<T>(this.gameObject, path);
        }

        public bool Visible
        {
            get { return this.gameObject.activeSelf; }
            set { this.gameObject.SetActive(value); }
        }

        public void SetAllTogglesOff()
        {
            // Resetting the index first means a later SelectedIndex assignment of the old value is
            // not ignored as unchanged.
            _selectedIndex = -1;
            base.SetAllTogglesOff();
        }

        #region 动态向Group添加toggle

        /// <summary>
        /// 向ToggleGroup中注册Toggle，相当于Toggle激活时将toggle自动加入ToggleGroup
        /// </summary>
        /// <param name="toggle"></param>
        public void RegisterToggle(KToggle toggle)
        {
            if (toggle == null)
            {
                return;
            }

            toggle.group = this;
            toggle.onValueChanged.AddListener(this.OnToggleValueChanged);
        }

        /// <summary>
        /// 从ToggleGroup中注销Toggle，相当于Toggle失效时将toggle自动移除ToggleGroup
        /// </summary>
        /// <param name="toggle"></param>
        public void UnregisterToggle(KToggle toggle)
        {
            if (toggle == null)
            {
                return;
            }

            // Clears the remembered selection when the removed toggle is the selected one, so
            // OnEnable does not reapply it.
            int index = this.GetToggleIndex(toggle);
            if (index == _selectedIndex)
            {
                _selectedIndex = -1;
            }

            toggle.group = null;
            toggle.onValueChanged.RemoveListener(this.OnToggleValueChanged);
        }

        #endregion
    }
}
