/*
 * Data structs for character label caches: Cache pairs a queue with a count, character and size;
 * CacheLabel holds one label.
 */
using UnityEngine;
using System.Collections;



using System.Collections.Generic;

using DG.Tweening;

namespace CustomUIComponents
{
    public struct Cache
    {
        public int cache_count;
        public char text;
        public Vector2 rt_size;
        public Queue caches;
    }

    public struct CacheLabel
    {
        public GameObject label;
        public RectTransform rt;
        public char text;
    }
}
