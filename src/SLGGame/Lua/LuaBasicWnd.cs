/*
 * Wraps a UI window whose logic lives in a Lua script. Lua gets one instance per window name
 * through GetWnd, which records the window in SlgUIType. The script is loaded lazily on the first
 * showWnd. LuaInit builds a sandboxed environment, then takes the script's lifecycle hooks and the
 * functions that supply the prefab path and object name. Each overridden lifecycle method calls
 * the base method first and then the matching Lua hook. Discarding the window, which also happens
 * when the Lua environment quits, tears the script down so that the next showWnd loads it again.
 */
using System;
using UnityEngine;
using XLua;

namespace SLGGame.Lua
{
    [LuaCallCSharp]
    public partial class LuaBasicWnd : SLGBasicUIWnd<LuaBasicWnd, LuaBasicUIMono>
    {
        public LuaBasicWnd() : base(GarvaFen.EALUIWndLayer.NORMAL) // 不能去掉这部分，覆盖父类构造
        {
        }

        //** lua以此方法获取单例：SLGGame.Lua.LuaBasicWnd.GetWnd(,,)
        private LuaBasicWnd(string _name, string _luaWndFile, GarvaFen.EALUIWndLayer _layer) : base(_layer)
        {
            // The window name also serves as its registry key, and its hash is used as the numeric
            // id.
            _m_LuaFilePath = _luaWndFile;
            // 设置界面名称
            _m_name = _name;
            _m_nameId = _m_name.GetHashCode();// ** 不要使用 UnityEngine.Animator.StringToHash(m_name)，在Anima管理中会出问题
            SlgUIType.AddWnd(_m_name, this);
            if (LuaMainMono.IsValid())
            {
                // When the Lua environment shuts down, the window is discarded along with it.
                LuaMainMono.Instance.OnLuaQuit += OnLuaQuit;
            }
        }

        /// <summary>
        /// Creates and registers a window when the name is new. When the name is already taken by a
        /// window of another type, it returns null rather than a new one.
        /// </summary>
        public static LuaBasicWnd GetWnd(string _name, string _luaFile, GarvaFen.EALUIWndLayer _layer)
        {
            var contains = SlgUIType.ContainWnd(_name);
            if (!contains)
            {
                return new LuaBasicWnd(_name, _luaFile, _layer);
            }

            var wnd = SlgUIType.GetWnd(_name);
            if (wnd is LuaBasicWnd luaBasicWnd)
            {
                return luaBasicWnd;
            }

            return null;
        }

        public LuaTable LuaUIController
        {
            get
            {
                return _m_scriptEnv;
            }
        }

        public LuaTable LuaUIView
        {
            get
            {
                // Reads the view table of the attached mono. It returns null until the window's
                // mono exists.
                if (wnd == null)
                {
                    return null;
                }
                var lb = wnd;
                if (lb == null)
                {
                    return null;
                }
                return lb.LuaUIView;
            }
        }

        void LuaInit()
        {
            // The script loads once per init cycle. LuaTeardown resets the flag so that it can
            // load again.
            if (_m_inited)
            {
                return;
            }

            try
            {
                LuaEnv t_ENV = LuaMainMono.Instance.LuaEnv;
                // The finally block still runs on this early return, so the window is marked
                // inited without a script and later showWnd calls do not retry.
                if (t_ENV == null) return;

                _m_scriptEnv = t_ENV.NewTable();

                LuaTable meta = t_ENV.NewTable();
                meta.Set("__index", t_ENV.Global);
                _m_scriptEnv.SetMetaTable(meta);
                meta.Dispose();

                _m_scriptEnv.Set("self", this);
                // The path is passed by reference, so the loader's rewritten path is kept for the
                // next load.
                var scripts = LuaMainMono.Instance.LoadLua(ref _m_LuaFilePath);
                t_ENV.DoString(scripts, "LuaWnd", _m_scriptEnv);

                var luaAwake = _m_scriptEnv.Get<Action>("Awake");
                // These are functions rather than strings. _monoAssetPath and _monoObjName call
                // them each time they are read.
                _m_scriptEnv.Get("monoAssetPath", out luaMonoAssetPath);
                _m_scriptEnv.Get("monoObjName", out luaMonoObjName);

                _m_scriptEnv.Get("onDiscard", out lua_onDiscard);
                _m_scriptEnv.Get("onHideWnd", out lua_onHideWnd);
                _m_scriptEnv.Get("onReset", out lua_onReset);
                _m_scriptEnv.Get("onShowWnd", out lua_onShowWnd);
                _m_scriptEnv.Get("onWndInitDone", out lua_onWndInitDone);
                _m_scriptEnv.Get("onAfterOpen", out lua_onAfterOpen);

                if (luaAwake != null)
                {
                    luaAwake();
                }
            }
            finally
            {
                // Even when the script throws, the flag is set so that LuaTeardown will run and
                // clear whatever was bound.
                _m_inited = true;
            }
        }

        void LuaTeardown()
        {
            if (!_m_inited)
            {
                return;
            }
            try
            {
                var lb = wnd;
                if (lb != null)
                {
                    // The view's Lua is shut down before the controller's environment is disposed.
                    lb.LuaQuit();
                }
                luaMonoAssetPath = null;
                luaMonoObjName = null;

                lua_onDiscard = null;
                lua_onHideWnd = null;
                lua_onReset = null;
                lua_onShowWnd = null;
                lua_onWndInitDone = null;
                lua_onAfterOpen = null;

                _m_scriptEnv?.Dispose();
                _m_scriptEnv = null;
            }
            finally
            {
                _m_inited = false;
            }
        }

        private void OnLuaQuit()
        {
            discard();
        }

        protected override void _onDiscard()
        {
            base._onDiscard();
            if (lua_onDiscard != null)
            {
                // The Lua onDiscard runs before LuaTeardown, while its environment and fields
                // still exist.
                lua_onDiscard();
            }
            LuaTeardown();

        }
        protected override void _onHideWnd()
        {
            base._onHideWnd();
            if (lua_onHideWnd != null)
            {
                lua_onHideWnd();
            }
        }
        protected override void _onReset()
        {
            base._onReset();
            if (lua_onReset != null)
            {
                lua_onReset();
            }
        }
        protected override void _onShowWnd()
        {
            base._onShowWnd();
            if (lua_onShowWnd != null)
            {
                lua_onShowWnd();
            }
        }

        protected override void _onWndInitDone()
        {
            base._onWndInitDone();
            if (lua_onWndInitDone != null)
            {
                lua_onWndInitDone();
            }
        }

        protected override void _onAfterOpen()
        {
            base._onAfterOpen();
            if (lua_onAfterOpen != null)
            {
                lua_onAfterOpen();
            }
        }

        public override void showWnd(Action _delegate = null)
        {
            // Loading the script before base.showWnd means the prefab path and name hooks are
            // available when the base window opens.
            LuaInit();
            base.showWnd(_delegate);
        }

        protected override void _discard()
        {
            base._discard();
        }

        protected override string _monoAssetPath
        {
            get
            {
                if (luaMonoAssetPath != null)
                {
                    // Calls into Lua on every read. With no such function in the script, the
                    // result is an empty string.
                    return luaMonoAssetPath();
                }
                return string.Empty;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                if (luaMonoObjName != null)
                {
                    return luaMonoObjName();
                }
                return string.Empty;
            }
        }

        ~LuaBasicWnd()
        {
            if (LuaMainMono.IsValid())
            {
                // Unsubscribes from the Lua quit event only if the Lua host still exists.
                LuaMainMono.Instance.OnLuaQuit -= OnLuaQuit;
            }
        }

        public override string UIName { get { return _m_name; } }
        public override int UINameId { get { return _m_nameId; } }

        /// <summary>
        /// Looks up a Lua function of this window by name and binds it as the click handler of _go.
        /// Nothing is bound when Lua is down, when _go is null, or when no such function exists.
        /// </summary>
        public void CombineBtnClick(UnityEngine.GameObject _go, string _luaFunc)
        {
            if (LuaMainMono.Instance.LuaEnv == null)
            {
                return;
            }

            if (_go == null)
            {
                return;
            }

            Action<GameObject> action;
            _m_scriptEnv.Get(_luaFunc, out action);

            if (action == null)
            {
                return;
            }

            GarvaFen.ALUGUICommon.combineBtnClick(_go, action);
            Debug.LogFormat("CombineBtnClick :{0} {1}", _go.name, _luaFunc);
        }

        public void RemoveBtnClick(UnityEngine.GameObject _go, string _luaFunc)
        {
            if (LuaMainMono.Instance.LuaEnv == null)
            {
                return;
            }

            if (_go == null)
            {
                return;
            }

            Action<GameObject> action;
            // The function is fetched again by name and passed for removal.
            _m_scriptEnv.Get(_luaFunc, out action);

            if (action == null)
            {
                return;
            }

            GarvaFen.ALUGUICommon.removeBtnClick(_go, action);
            Debug.LogFormat("removeBtnClick :{0} {1}", _go.name, _luaFunc);
        }
    }
}
