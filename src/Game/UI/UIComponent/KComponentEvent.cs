/*
 * Wraps UnityEvent and its one- to four-argument generic forms so that each listener is registered
 * at most once. Every wrapper keeps a DelegateList beside the base event. AddListener and
 * RemoveListener ask that list first, and update the base UnityEvent only when the list accepts
 * the change, so the two stay in step. Static helpers create an event lazily through a ref field
 * and invoke it while tolerating a null field.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.Events;

namespace Game.UI.UIComponent
{
    /// <summary>
    /// The four generic classes below repeat this same pattern for the matching UnityAction arity.
    /// </summary>
    public class KComponentEvent : UnityEvent
    {
        /// <summary>
        /// Tracks the listeners added through this wrapper; it must change only together with the
        /// base event, or duplicate checks and removals fall out of step.
        /// </summary>
        DelegateList _delegateList;

        public KComponentEvent()
        {
            _delegateList = new DelegateList();
        }

        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it. A call through
        /// a UnityEvent-typed reference reaches the base AddListener directly and skips the
        /// duplicate check. Adding the same delegate twice leaves one registration, so one Invoke
        /// calls it once.
        /// </summary>
        public new void AddListener(UnityAction listener)
        {
            if (_delegateList.Add(listener))
            {
                base.AddListener(listener);
            }
        }

        /// <summary>
        /// The base event is changed only when the delegate was tracked. Removing one that was
        /// never added logs a warning in the Windows editor and otherwise does nothing.
        /// </summary>
        public new void RemoveListener(UnityAction listener)
        {
            if (_delegateList.Remove(listener))
            {
                base.RemoveListener(listener);
            }
        }

        #region static function
        /// <summary>
        /// Creates the event in the caller's field on first use, so a holder can keep the field
        /// null until the first subscriber. Passing the same field each time returns that one
        /// instance.
        /// </summary>
        public static KComponentEvent GetEvent(ref KComponentEvent evt)
        {
            if (evt == null)
                evt = new KComponentEvent();
            return evt;
        }

        /// <summary>
        /// A null event, meaning no GetEvent call ever created it, is skipped rather than
        /// dereferenced.
        /// </summary>
        public static void InvokeEvent(KComponentEvent evt)
        {
            if (evt != null)
                evt.Invoke();
        }
        #endregion
    }

    public class KComponentEvent<T> : UnityEvent<T>
    {
        DelegateList _delegateList;

        public KComponentEvent()
        {
            _delegateList = new DelegateList();
        }
        
        public new void AddListener(UnityAction<T> listener)
        {
            if (_delegateList.Add(listener))
            {
                base.AddListener(listener);
            }
        }

        public new void RemoveListener(UnityAction<T> listener)
        {
            if (_delegateList.Remove(listener))
            {
                base.RemoveListener(listener);
            }
        }

        #region static function
        public static KComponentEvent<T> GetEvent(ref KComponentEvent<T> evt)
        {
            if (evt == null)
                evt = new KComponentEvent<T>();
            return evt;
        }

        public static void InvokeEvent(KComponentEvent<T> evt, T t)
        {
            if (evt != null)
                evt.Invoke( t );
        }
        #endregion
    }

    public class KComponentEvent<T, U> : UnityEvent<T, U>
    {
        DelegateList _delegateList;

        public KComponentEvent()
        {
            _delegateList = new DelegateList();
        }

        public new void AddListener(UnityAction<T, U> listener)
        {
            if (_delegateList.Add(listener))
            {
                base.AddListener(listener);
            }
        }

        public new void RemoveListener(UnityAction<T, U> listener)
        {
            if (_delegateList.Remove(listener))
            {
                base.RemoveListener(listener);
            }
        }

        #region static function
        public static KComponentEvent<T, U> GetEvent(ref KComponentEvent<T, U> evt)
        {
            if (evt == null)
                evt = new KComponentEvent<T, U>();
            return evt;
        }

        public static void InvokeEvent(KComponentEvent<T, U> evt, T t, U u)
        {
            if (evt != null)
                evt.Invoke(t, u);
        }
        #endregion
    }

    public class KComponentEvent<T, U, V> : UnityEvent<T, U, V>
    {
        DelegateList _delegateList;

        public KComponentEvent()
        {
            _delegateList = new DelegateList();
        }

        public new void AddListener(UnityAction<T, U, V> listener)
        {
            if (_delegateList.Add(listener))
            {
                base.AddListener(listener);
            }
        }

        public new void RemoveListener(UnityAction<T, U, V> listener)
        {
            if (_delegateList.Remove(listener))
            {
                base.RemoveListener(listener);
            }
        }

        #region static function
        public static KComponentEvent<T, U, V> GetEvent(ref KComponentEvent<T, U, V> evt)
        {
            if (evt == null)
                evt = new KComponentEvent<T, U, V>();
            return evt;
        }

        public static void InvokeEvent(KComponentEvent<T, U, V> evt, T t, U u, V v)
        {
            if (evt != null)
                evt.Invoke(t, u, v);
        }
        #endregion
    }

    public class KComponentEvent<T, U, V, W> : UnityEvent<T, U, V, W>
    {
        DelegateList _delegateList;

        public KComponentEvent()
        {
            _delegateList = new DelegateList();
        }

        public new void AddListener(UnityAction<T, U, V, W> listener)
        {
            if (_delegateList.Add(listener))
            {
                base.AddListener(listener);
            }
        }

        public new void RemoveListener(UnityAction<T, U, V, W> listener)
        {
            if (_delegateList.Remove(listener))
            {
                base.RemoveListener(listener);
            }
        }

        #region static function
        public static KComponentEvent<T, U, V, W> GetEvent(ref KComponentEvent<T, U, V, W> evt)
        {
            if (evt == null)
                evt = new KComponentEvent<T, U, V, W>();
            return evt;
        }

        public static void InvokeEvent(KComponentEvent<T, U, V, W> evt, T t, U u, V v, W w)
        {
            if (evt != null)
                evt.Invoke(t, u, v, w);
        }
        #endregion
    }
    
    /// <summary>
    /// Ordered record of registered delegates. IndexOf compares with Delegate.Equals, so two
    /// delegates match when they share target and method. A separately created delegate for the
    /// same instance method on the same object therefore counts as a duplicate.
    /// </summary>
    class DelegateList
    {
        private List<System.Delegate> _list;

        public DelegateList()
        {
            _list = new List<System.Delegate>();
        }

        /// <summary>
        /// Returns false and leaves the list unchanged when an equal delegate is already present.
        /// The warning is written only in the Windows editor, and the lookup is linear in the
        /// listener count.
        /// </summary>
        public bool Add(System.Delegate d)
        {
            if (_list.IndexOf(d) > -1)
            {
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    Debug.LogWarning(string.Format("重复添加事件监听 Target {0} Method {1}", d.Target, d.Method.Name));
                }
                return false;
            }
            _list.Add(d);
            return true;
        }

        /// <summary>
        /// Removes only the first equal entry; because Add keeps the list free of duplicates, that
        /// entry is the only one.
        /// </summary>
        public bool Remove(System.Delegate d)
        {
            int index = _list.IndexOf(d);
            if (index == -1)
            {
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    Debug.LogWarning(string.Format("未添加过该事件监听 Target {0} Method {1}", d.Target, d.Method.Name));
                }
                return false;
            }
            _list.RemoveAt(index);
            return true;
        }
    }
}
