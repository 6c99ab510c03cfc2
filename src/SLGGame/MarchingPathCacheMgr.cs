/*
 * Pools the march line objects. popItem gives each march, keyed by player uid and team, its own
 * line: first the one it already holds, then a cached one, then a new one. pushBack2DCacheItem
 * returns a line to the stack inactive. discard destroys the cached lines and forgets the used
 * ones.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Pool of march line objects (prefab "MarchingPath" of the common bundle); a line in use is
    /// kept by its march (player and team).
    /// </summary>
    public class MarchingPathCacheMgr : Singleton<MarchingPathCacheMgr>, SLGResCacheInterface
    {
        private GameObject _m_goTemplate;
        private Stack<GameObject> _m_sCache = new Stack<GameObject>();
        private Dictionary<long, GameObject> _m_dUsed = new Dictionary<long, GameObject>();

        public MarchingPathCacheMgr()
        {
            SLGGameResModule.instance.AddResCache(this);
        }

        private static long _key(long _uid, int _teamId)
        {
            // Example: uid 7 and team 3 give 703; keys stay apart only while team ids lie in 0 to
            // 99.
            return _uid * 100 + _teamId;
        }

        /// <summary>A line for a march; the one the march already had is reused.</summary>
        public GameObject popItem(long _uid, int _teamId)
        {
            long key = _key(_uid, _teamId);
            GameObject go;
            // Under Unity a destroyed line compares equal to null, so the march then gets another
            // line.
            if (_m_dUsed.TryGetValue(key, out go) && null != go)
            {
                return go;
            }
            go = _m_sCache.Count > 0 ? _m_sCache.Pop() : _create();
            if (null != go)
            {
                _m_dUsed[key] = go;
            }
            return go;
        }

        private GameObject _create()
        {
            if (null == _m_goTemplate)
            {
                // If the load's callback has not run by the next line, this call makes an empty
                // object named MarchingPath instead.
                SLGGameResModule.instance.loadAsset(DmConstant.CommonPrefabPath, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
                {
                    _m_goTemplate = (_isSuc && null != _assetObj) ? _assetObj.load("MarchingPath") as GameObject : null;
                });
            }
            GameObject go = null != _m_goTemplate ? Object.Instantiate(_m_goTemplate) : new GameObject("MarchingPath");
            // Every line leaves here inactive and with a MarchingPathMono.
            go.SetActive(false);
            if (null == go.GetComponent<MarchingPathMono>())
            {
                go.AddComponent<MarchingPathMono>();
            }
            return go;
        }

        public void pushBack2DCacheItem(GameObject _go, long _uid, int _teamId)
        {
            _m_dUsed.Remove(_key(_uid, _teamId));
            if (null == _go)
            {
                return;
            }
            _go.SetActive(false);
            // Stops one object from being pushed twice and later handed to two marches.
            if (!_m_sCache.Contains(_go))
            {
                _m_sCache.Push(_go);
            }
        }

        public void discard()
        {
            foreach (GameObject go in _m_sCache)
            {
                if (null != go)
                {
                    Object.Destroy(go);
                }
            }
            _m_sCache.Clear();
            // Lines still in use are only forgotten, not destroyed, and the template stays loaded.
            _m_dUsed.Clear();
        }
    }
}
