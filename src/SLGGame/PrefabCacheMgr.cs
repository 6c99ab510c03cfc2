/*
 * Holds inactive copies of common prefabs in one stack per prefab name, and registers itself with
 * the resource module as a cache when made.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Pool of copies of the common prefabs (bundle DmConstant.CommonPrefabPath), kept by prefab name.
    /// </summary>
    public class PrefabCacheMgr : Singleton<PrefabCacheMgr>, SLGResCacheInterface
    {
        private Dictionary<string, Stack<GameObject>> _m_dCache = new Dictionary<string, Stack<GameObject>>();

        public PrefabCacheMgr()
        {
            SLGGameResModule.instance.AddResCache(this);
        }

        public void pushBack2DCacheItem(string _name, GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            // A null object is ignored; others are deactivated, so pooled copies stay hidden until
            // reused.
            _go.SetActive(false);
            Stack<GameObject> stack;
            // The first copy of a name creates its stack.
            if (!_m_dCache.TryGetValue(_name, out stack))
            {
                stack = new Stack<GameObject>();
                _m_dCache[_name] = stack;
            }
            stack.Push(_go);
        }

        public void discard()
        {
            foreach (Stack<GameObject> stack in _m_dCache.Values)
            {
                foreach (GameObject go in stack)
                {
                    // Copies already destroyed elsewhere compare equal to null in Unity and are
                    // skipped.
                    if (null != go)
                    {
                        Object.Destroy(go);
                    }
                }
            }
            _m_dCache.Clear();
        }
    }
}
