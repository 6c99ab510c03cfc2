/*
 * Keeps one pool per world map tag kind. Each pool pairs a template from the common prefab bundle
 * with a factory that wraps the copy's mono in its window class. Pop reuses a hidden window, or
 * makes a new copy under a root on the GAME_WORLD_UI_NOOP layer, and shows it; push hides the
 * window and keeps it for reuse. Init's load must finish before copies come from the templates,
 * and discard destroys only windows sitting in the pools.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Pools of the world map tags (monster, resource, player city, world city), copied from the
    /// templates of the common prefab bundle and placed on the world UI layer.
    /// </summary>
    public class PointInfoCacheMgr : Singleton<PointInfoCacheMgr>
    {
        /// <summary>
        /// A stack of hidden windows of one kind, with the template and factory used when the stack
        /// is empty.
        /// </summary>
        private class _Pool<W, M> where W : _ATALBasicUISubWnd<M> where M : _AALBasicUIWndMono
        {
            public string name;
            public M template;
            public Func<M, W> create;
            public Stack<W> cache = new Stack<W>();

            public W pop(Transform _parent)
            {
                W w = cache.Count > 0 ? cache.Pop() : null;
                if (null == w)
                {
                    // Before Init's load sets the template, or when the bundle lacks it, the copy
                    // is a bare object named after the pool.
                    GameObject go = null != template ? UnityEngine.Object.Instantiate(template.gameObject) : new GameObject(name);
                    go.transform.SetParent(_parent, false);
                    M mono = go.GetComponent<M>();
                    // A bare object, or a template without the mono, gets one added, so the
                    // factory always has a mono to wrap.
                    if (null == mono)
                    {
                        mono = go.AddComponent<M>();
                    }
                    w = create(mono);
                }
                // Reused windows are shown too, and keep the parent they were first made under.
                w.showWnd();
                return w;
            }

            public void push(W _w)
            {
                _w.hideWnd();
                // The Contains check keeps a window pushed twice in the stack only once, so two
                // pops cannot hand out the same window.
                if (!cache.Contains(_w))
                {
                    cache.Push(_w);
                }
            }

            public void clear()
            {
                // Windows popped and not pushed back are not in the stack, so they are not
                // destroyed here.
                foreach (W w in cache)
                {
                    w.discard();
                    if (null != w.wnd)
                    {
                        UnityEngine.Object.Destroy(w.wnd.gameObject);
                    }
                }
                cache.Clear();
            }
        }

        private _Pool<GUIWndMobPointInfo, GUIMonoMobPointInfo> _m_pMob = new _Pool<GUIWndMobPointInfo, GUIMonoMobPointInfo> { name = "MobPointInfo", create = m => new GUIWndMobPointInfo(m) };
        private _Pool<GUIWndResourcePointInfo, GUIMonoResourcePointInfo> _m_pRes = new _Pool<GUIWndResourcePointInfo, GUIMonoResourcePointInfo> { name = "ResourcePointInfo", create = m => new GUIWndResourcePointInfo(m) };
        private _Pool<GUIWndPlayerCityPointInfo, GUIMonoPlayerCityPointInfo> _m_pCity = new _Pool<GUIWndPlayerCityPointInfo, GUIMonoPlayerCityPointInfo> { name = "PlayerCityPointInfo", create = m => new GUIWndPlayerCityPointInfo(m) };
        private _Pool<GUIWndWorldCityPointInfo, GUIMonoWorldCityPointInfo> _m_pWorldCity = new _Pool<GUIWndWorldCityPointInfo, GUIMonoWorldCityPointInfo> { name = "WorldCityPointInfo", create = m => new GUIWndWorldCityPointInfo(m) };
        private Transform _m_tRoot;

        private Transform _root
        {
            get
            {
                if (null == _m_tRoot)
                {
                    GameObject go = new GameObject("PointInfoPool_Root", typeof(RectTransform));
                    // The main camera must exist at the first pop, since the root is made under
                    // its world UI layer.
                    go.transform.SetParent(Singleton<WCGGame>.instance.mainCamera.getLayerTransform(EALUIWndLayer.GAME_WORLD_UI_NOOP), false);
                    _m_tRoot = go.transform;
                }
                return _m_tRoot;
            }
        }

        /// <summary>Reads the tag templates; called once the common prefab bundle is in.</summary>
        public void Init()
        {
            SLGGameResModule.instance.loadAsset(DmConstant.CommonPrefabPath, delegate(bool _isSuc, ALAssetBundleObj _assetObj)
            {
                // On a failed load the templates stay null, and pops fall back to bare objects.
                if (!_isSuc || null == _assetObj)
                {
                    return;
                }
                _m_pMob.template = _template<GUIMonoMobPointInfo>(_assetObj, _m_pMob.name);
                _m_pRes.template = _template<GUIMonoResourcePointInfo>(_assetObj, _m_pRes.name);
                _m_pCity.template = _template<GUIMonoPlayerCityPointInfo>(_assetObj, _m_pCity.name);
                _m_pWorldCity.template = _template<GUIMonoWorldCityPointInfo>(_assetObj, _m_pWorldCity.name);
            });
        }

        private static M _template<M>(ALAssetBundleObj _assetObj, string _name) where M : Component
        {
            GameObject go = _assetObj.load(_name) as GameObject;
            // Null when the bundle has no object of that name, or the object lacks the mono.
            return null == go ? null : go.GetComponent<M>();
        }

        public GUIWndMobPointInfo popMobPointInfo() { return _m_pMob.pop(_root); }
        public GUIWndResourcePointInfo popResPointInfo() { return _m_pRes.pop(_root); }
        public GUIWndPlayerCityPointInfo popPlayerCityPointInfo() { return _m_pCity.pop(_root); }
        public GUIWndWorldCityPointInfo popWorldCityPointInfo() { return _m_pWorldCity.pop(_root); }

        public void pushGUIWndPointInfo(GUIWndMobPointInfo _info) { _m_pMob.push(_info); }
        public void pushGUIWndPointInfo(GUIWndResourcePointInfo _info) { _m_pRes.push(_info); }
        public void pushGUIWndPointInfo(GUIWndPlayerCityPointInfo _info) { _m_pCity.push(_info); }
        public void pushGUIWndPointInfo(GUIWndWorldCityPointInfo _info) { _m_pWorldCity.push(_info); }

        public void discard()
        {
            _m_pMob.clear();
            _m_pRes.clear();
            _m_pCity.clear();
            _m_pWorldCity.clear();
        }
    }
}
