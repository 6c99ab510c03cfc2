/*
 * Owns the pool of world map grid UI items and the scene object that parents them. The constructor
 * finds or creates that root once per singleton; InitCache must run before items are pushed back,
 * and discard drops the pool so popItem returns null until InitCache runs again.
 */
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Profiling;

using GC2GS.p003_CharacterOp;

namespace SLGGame
{
    public class WorldMapGridCacheMgr : Singleton<WorldMapGridCacheMgr>
    {
        WorldMapGridUICache _m_dGridCache;
        
        GameObject _m_gRootGo;
        public GameObject GridRootGo
        {
            get { return _m_gRootGo; }
        }
        
        public WorldMapGridCacheMgr()
        {
            // The root is reused if already in the scene; a new one is parented under the no-op
            // world UI layer and moved to first sibling so it comes before the layer's other
            // children.
            _m_gRootGo = GameObject.Find("WorldMapGridPool_Root");
            if( null == _m_gRootGo )
            {
                _m_gRootGo = new GameObject();
                _m_gRootGo.name = "WorldMapGridPool_Root";
                _m_gRootGo.transform.parent = Singleton<WCGGame>.instance.mainCamera.getLayerTransform(EALUIWndLayer.GAME_WORLD_UI_NOOP);
                _m_gRootGo.transform.localPosition = Vector3.zero;
                _m_gRootGo.transform.localScale = Vector3.one;
                _m_gRootGo.transform.SetAsFirstSibling();
            }
        }

        public void InitCache(GUIMonoWorldMapGrid _template)
        {
            // A null template leaves no pool, so popItem keeps returning null.
            if (null != _template)
            {
                _m_dGridCache = new WorldMapGridUICache(9, 50);
                _m_dGridCache.init (_template);
            }
        }

        public GUIWndWorldMapGrid popItem()
        {
            if (_m_dGridCache == null) return null;
            var _instance = _m_dGridCache.popItem();
            return _instance;
        }

        public void pushBack2DCacheItem(GUIWndWorldMapGrid _grid)
        {
            _m_dGridCache.pushBackCacheItem(_grid);
        }

        public void discard()
        {
            _m_dGridCache.discard();
            _m_dGridCache = null;
        }
    }
}
