/*
 * A stack pool of GameObjects, each with a SpriteRenderer, handed out by popItem and returned by
 * pushBack2DCacheItem. The pool registers itself with SLGGameResModule when it is built. discard
 * destroys every pooled object and empties the stack.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Pool of the sprite objects that draw world map tiles and their top objects.
    /// </summary>
    public class GrandMapSpriteCacheMgr : Singleton<GrandMapSpriteCacheMgr>, SLGResCacheInterface
    {
        /// <summary>
        /// LIFO, so the most recently returned object is reused first.
        /// </summary>
        private Stack<GameObject> _m_sCache = new Stack<GameObject>();

        public GrandMapSpriteCacheMgr()
        {
            // Registered in the constructor, so the resource module can reach the pool once the
            // singleton exists.
            SLGGameResModule.instance.AddResCache(this);
        }

        public GameObject popItem()
        {
            // Entries that test equal to null (for example objects destroyed while pooled) are
            // skipped until a live one is found or the stack runs out.
            while (_m_sCache.Count > 0)
            {
                GameObject go = _m_sCache.Pop();
                if (null != go)
                {
                    go.SetActive(true);
                    return go;
                }
            }
            // With no live object left, a new one named "MapSprite" with a SpriteRenderer is
            // created.
            return new GameObject("MapSprite", typeof(SpriteRenderer));
        }

        public void pushBack2DCacheItem(GameObject _go)
        {
            // Null objects are ignored, so they never enter the pool.
            if (null == _go)
            {
                return;
            }
            // Pooled objects stay inactive until popItem turns them back on.
            _go.SetActive(false);
            _m_sCache.Push(_go);
        }

        public void discard()
        {
            foreach (GameObject go in _m_sCache)
            {
                if (null != go)
                {
                    // Only pooled objects are destroyed; objects handed out by popItem are not
                    // tracked.
                    Object.Destroy(go);
                }
            }
            _m_sCache.Clear();
        }
    }
}
