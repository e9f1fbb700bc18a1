/*
 * Recycles instances of T on a stack. Get pops a released instance or constructs a new one,
 * running the optional get callback either way. Release runs the optional release callback and
 * pushes the instance back. TotalCount counts constructions, so after three Gets and one Release,
 * ActiveCount is 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game.UI.UIComponent
{
    public class ObjectPool<T> where T : new()
    {
        private readonly Action<T> _onGet;
        private readonly Action<T> _onRelease;
        private readonly Stack<T> _stack = new Stack<T>();

        public ObjectPool(Action<T> onGet, Action<T> onRelease)
        {
            _onGet = onGet;
            _onRelease = onRelease;
        }

        public T Get()
        {
            T element;
            if (_stack.Count == 0)
            {
                element = new T();
                TotalCount++;
            }
            else
                element = _stack.Pop();
            if (_onGet != null)
                _onGet(element);
            return element;
        }

        public void Release(T element)
        {
            // A repeated release is only logged; the element is still pushed a second time.
            if (_stack.Count > 0 && _stack.Contains(element))
                Debug.LogError("重复回收该元素~");
            if (_onRelease != null)
                _onRelease(element);
            _stack.Push(element);
        }

        public int TotalCount { get; private set; }
        public int ActiveCount { get { return TotalCount - InactiveCount; } }
        public int InactiveCount { get { return _stack.Count; } }
    }
}
