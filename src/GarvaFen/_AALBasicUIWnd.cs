/*
 * All windows share one static canvas, and its child per layer is built the first time any layer
 * root is asked for. A window's copy is made at most once between discards. load keeps at most one
 * request in flight. A showWnd before the copy exists queues the show with its delegate and
 * finishes it after the copy is made; a hideWnd or discard before then cancels that show. The copy
 * is parented while inactive and only a show activates it, and discard destroys it so the next
 * show loads the prefab again.
 */
using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A top window: loads its prefab through its resource core, hangs the copy under the root of its
    /// layer, and runs the subclass hooks on init, show, hide, reset and discard.
    /// </summary>
    public abstract class _AALBasicUIWnd : _IALBasicUIWndInterface
    {
        private static GameObject _g_uiRoot;
        private static Transform[] _g_layerRoots;

        private EALUIWndLayer _m_eLayer;
        private GameObject _m_goWnd;
        private bool _m_bIsShow;
        private bool _m_bIsLoading;
        private bool _m_bWaitShow;
        private Action _m_dLoadDone;
        private Action _m_dShowDone;

        protected _AALBasicUIWnd(EALUIWndLayer _layer)
        {
            _m_eLayer = _layer;
        }

        public EALUIWndLayer wndLayer { get { return _m_eLayer; } }
        public bool isShow { get { return _m_bIsShow; } }
        public bool IsShow { get { return _m_bIsShow; } }
        public bool isLoaded { get { return null != _m_goWnd; } }

        public GameObject getGameObj()
        {
            return _m_goWnd;
        }

        protected abstract string _monoAssetPath { get; }
        protected abstract string _monoObjName { get; }
        protected abstract ALResourceCore _resourceCore { get; }

        protected abstract void _onWndInitDone();
        protected abstract void _onShowWnd();
        protected abstract void _onHideWnd();
        protected abstract void _onReset();
        protected abstract void _onDiscard();

        protected virtual void _onAfterOpen()
        {
        }

        /// <summary>Binds the window's mono on the loaded copy; false when the copy has none.</summary>
        protected abstract bool _bindMono(GameObject _go);

        protected abstract void _unbindMono();

        /// <summary>
        /// Loads the prefab once; _delegate runs when the window object is ready (at once when it already is).
        /// </summary>
        public void load(Action _delegate)
        {
            if (isLoaded)
            {
                if (null != _delegate)
                {
                    _delegate();
                }
                return;
            }
            // Every caller's delegate joins one chain, and _m_bIsLoading stops a second call from
            // starting another request.
            _m_dLoadDone += _delegate;
            if (_m_bIsLoading)
            {
                return;
            }
            ALResourceCore core = _resourceCore;
            if (null == core)
            {
                // The loading flag stays false and the queued delegate stays in the chain, so a
                // later load call tries the request again.
                Debug.LogError("UI window has no resource core: " + _monoObjName);
                return;
            }
            _m_bIsLoading = true;
            core.loadAsset(_monoAssetPath, _loadUIDelegate);
        }

        protected virtual void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
        {
            _m_bIsLoading = false;
            if (isLoaded)
            {
                return;
            }
            GameObject prefab = (_isSuc && null != _assetObj) ? _assetObj.load(_monoObjName) as GameObject : null;
            if (null == prefab)
            {
                Debug.LogError("UI window load failed: " + _monoAssetPath + " " + _monoObjName);
                // A failed load drops the queued load and show delegates and the waiting show, so
                // none of them run; the next showWnd starts a new load.
                _m_dLoadDone = null;
                _m_bWaitShow = false;
                _m_dShowDone = null;
                return;
            }
            GameObject go = UnityEngine.Object.Instantiate(prefab);
            go.name = _monoObjName;
            // The copy is made inactive before it is parented and bound, so it stays unseen until
            // _doShow. SetParent with false keeps the prefab's local layout under the layer root.
            go.SetActive(false);
            go.transform.SetParent(_getLayerRoot(_m_eLayer), false);
            if (!_bindMono(go))
            {
                Debug.LogError("UI window has no mono: " + _monoObjName);
                UnityEngine.Object.Destroy(go);
                _m_dLoadDone = null;
                return;
            }
            // The copy is stored before _onWndInitDone, so isLoaded is already true inside that
            // hook. The load chain runs next, and it includes _showAfterLoad when showWnd was
            // waiting.
            _m_goWnd = go;
            _m_bIsShow = false;
            _onWndInitDone();

            Action done = _m_dLoadDone;
            _m_dLoadDone = null;
            if (null != done)
            {
                done();
            }
        }

        public void showWnd()
        {
            showWnd(null);
        }

        public virtual void showWnd(Action _delegate = null)
        {
            if (!isLoaded)
            {
                // Several shows made before the load finishes merge into one: each adds its
                // delegate, and all of them run after that single show.
                _m_bWaitShow = true;
                _m_dShowDone += _delegate;
                load(_showAfterLoad);
                return;
            }
            _doShow(_delegate);
        }

        private void _showAfterLoad()
        {
            // A hideWnd or discard made after the show was requested clears this flag, so the
            // finished load leaves the window hidden.
            if (!_m_bWaitShow)
            {
                return;
            }
            _m_bWaitShow = false;
            Action done = _m_dShowDone;
            _m_dShowDone = null;
            _doShow(done);
        }

        private void _doShow(Action _delegate)
        {
            // The window moves to the end of its layer on every show, so showing one that is
            // already shown brings it in front of its siblings. The hooks run only on a change
            // from hidden to shown; the delegate runs either way.
            _m_goWnd.transform.SetAsLastSibling();
            if (!_m_bIsShow)
            {
                _m_bIsShow = true;
                _m_goWnd.SetActive(true);
                _onShowWnd();
                _onAfterOpen();
            }
            if (null != _delegate)
            {
                _delegate();
            }
        }

        public virtual void hideWnd(Action _delegate = null)
        {
            _m_bWaitShow = false;
            _m_dShowDone = null;
            if (_m_bIsShow && isLoaded)
            {
                _m_bIsShow = false;
                _onHideWnd();
                // A window shown again from its own hide (a dialogue that chains the next) stays shown.
                if (null != _m_goWnd && !_m_bIsShow)
                {
                    _m_goWnd.SetActive(false);
                }
            }
            else
            {
                // The window is not loaded or is already hidden: no hook runs, only the flag is
                // cleared, and the delegate still runs.
                _m_bIsShow = false;
            }
            if (null != _delegate)
            {
                _delegate();
            }
        }

        public void resetWnd()
        {
            if (isLoaded)
            {
                _onReset();
            }
        }

        public virtual void discard()
        {
            _m_bWaitShow = false;
            _m_dShowDone = null;
            _m_dLoadDone = null;
            if (!isLoaded)
            {
                return;
            }
            if (_m_bIsShow)
            {
                // The window is hidden first, so _onHideWnd runs before _onDiscard.
                hideWnd();
            }
            _onDiscard();
            _discard();
        }

        /// <summary>Destroys the window object; the next show loads it again.</summary>
        protected virtual void _discard()
        {
            GameObject go = _m_goWnd;
            // _m_goWnd is cleared before _unbindMono, so isLoaded is already false there. Unity
            // removes the destroyed object at the end of the frame, not at once.
            _m_goWnd = null;
            _m_bIsShow = false;
            _unbindMono();
            if (null != go)
            {
                UnityEngine.Object.Destroy(go);
            }
        }

        /// <summary>
        /// One root canvas (under the main mono's UI root when it has one) with a child per layer, made in the
        /// layer order so later layers draw on top.
        /// </summary>
        protected static Transform _getLayerRoot(EALUIWndLayer _layer)
        {
            if (null == _g_uiRoot)
            {
                _g_uiRoot = new GameObject("UIRoot", typeof(RectTransform), typeof(Canvas));
                _AALMonoMain main = _AALMonoMain.instance;
                if (null != main && null != main.uiRootRectTrans)
                {
                    _g_uiRoot.transform.SetParent(main.uiRootRectTrans, false);
                }
                else
                {
                    // With no UI root the canvas is kept across scene loads; under the main mono's
                    // root it is destroyed along with that root.
                    UnityEngine.Object.DontDestroyOnLoad(_g_uiRoot);
                }
                // GetValues returns the layers sorted by value, and each value is used as an index
                // into _g_layerRoots, so the values must run from 0 to count - 1. With layers 0, 1
                // and 2 the children are made in that order, and the last is drawn on top.
                Array layers = Enum.GetValues(typeof(EALUIWndLayer));
                _g_layerRoots = new Transform[layers.Length];
                foreach (EALUIWndLayer layer in layers)
                {
                    GameObject go = new GameObject(layer.ToString(), typeof(RectTransform));
                    go.transform.SetParent(_g_uiRoot.transform, false);
                    _g_layerRoots[(int)layer] = go.transform;
                }
            }
            return _g_layerRoots[(int)_layer];
        }
    }
}
