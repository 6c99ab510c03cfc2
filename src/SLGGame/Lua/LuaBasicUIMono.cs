/*
 * Runs a Lua script as the behaviour of a UI MonoBehaviour. Awake creates a private Lua
 * environment whose reads fall back to the shared globals. It injects self and the configured
 * values, runs the script, then takes the script's Start, Update and OnDestroy functions so that
 * the Unity callbacks can forward to them. LuaQuit releases all of this exactly once. It is called
 * from OnDestroy and can also be called by the owning window during teardown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame.Lua
{
    [LuaCallCSharp]
    public partial class LuaBasicUIMono : GarvaFen._AALBasicUIWndMono
    {
        public LuaBasicUIMono()
        {
        }

        public LuaTable LuaUIView
        {
            get
            {
                // The environment table that holds the view script's functions and variables, or
                // null once LuaQuit has run.
                return scriptEnv;
            }
        }

        private void Awake()
        {
            luaEnv = LuaMainMono.Instance.LuaEnv;

            // Without a Lua environment the script is never loaded, and the Lua callbacks stay
            // unset.
            if (luaEnv == null)
            {
                return;
            }

            scriptEnv = luaEnv.NewTable();
            LuaTable meta = luaEnv.NewTable();
            // Lookups of missing keys go to the globals, while assignments stay in scriptEnv, so
            // scripts cannot overwrite one another's top-level names.
            meta.Set("__index", luaEnv.Global);
            scriptEnv.SetMetaTable(meta);
            // Only the C# handle is released here. The metatable stays attached to scriptEnv
            // inside Lua.
            meta.Dispose();

            scriptEnv.Set("self", this);
            // The injected values are set before the script runs, so the script can use them at
            // load time.
            foreach (var injection in injections)
            {
                scriptEnv.Set(injection.name, injection.value);
            }

            LoadLua(luaFilePath);
            _m_LuaDisposed = false;
        }

        private void LoadLua(string _luaFilePath)
        {
            if (string.IsNullOrEmpty(_luaFilePath))
            {
                return;
            }

            // The path is passed by reference and the loader may rewrite it. The error message
            // below reports the rewritten path.
            byte[] luaScripts = LuaMainMono.Instance.LoadLua(ref _luaFilePath);

            if (luaScripts != null)
            {
                luaEnv.DoString(luaScripts, "LuaBehaviour", scriptEnv);
                var luaAwake = scriptEnv.Get<Action>("Awake");
                scriptEnv.Get("Start", out luaStart);
                scriptEnv.Get("Update", out luaUpdate);
                scriptEnv.Get("OnDestroy", out luaOnDestroy);

                if (luaAwake != null)
                {
                    // The Lua Awake runs at once, during the component's own Awake. Start and
                    // Update are deferred to the Unity callbacks.
                    luaAwake();
                }
            }
            else
            {
                Debug.LogErrorFormat("加载Lua {0}失败", _luaFilePath);
            }
        }

        public void LuaQuit()
        {
            // The flag makes repeated calls harmless, for example when the window's teardown runs
            // before OnDestroy.
            if (_m_LuaDisposed)
            {
                return;
            }
            if (luaOnDestroy != null)
            {
                // The script's OnDestroy runs before its environment is disposed, so it can still
                // reach its own state.
                luaOnDestroy();
            }
            luaOnDestroy = null;
            luaUpdate = null;
            luaStart = null;

            if (scriptEnv != null)
            {
                scriptEnv.Dispose();
                scriptEnv = null;
            }
            injections = null;
            luaEnv = null;
            _m_LuaDisposed = true;
        }

        private void Start()
        {
            if (luaStart != null)
            {
                luaStart();
            }
        }

        private void Update()
        {
            if (luaUpdate != null)
            {
                luaUpdate();
            }
        }

        private void OnDestroy()
        {
            LuaQuit();
        }
    }
}
