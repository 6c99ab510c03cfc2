using System;
using SLGGame.Lua;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// Holds the game's Lua environment (the scene object luaMain): LuaInit loads the Lua scripts' bundle, then
    /// makes the environment with that loader; it ticks the Lua GC each frame and tells OnLuaQuit before it goes.
    /// </summary>
    public class LuaMainMono : SingletonMonoBehaviour<LuaMainMono>
    {
        private LuaEnv _m_luaEnv;
        private SlgLuaLoader _m_loader;

        public event Action OnLuaQuit;

        public LuaEnv LuaEnv
        {
            get { return _m_luaEnv; }
        }

        /// <summary>
        /// The callback runs once the loader is ready, whether or not the bundle loaded (a script then loads as null).
        /// </summary>
        public void LuaInit(Action _callback)
        {
            _m_loader = new SlgLuaLoader();
            _m_loader.Init(_isSuc =>
            {
                if (!_isSuc)
                {
                    UnityEngine.Debug.LogError("Lua scripts bundle not loaded");
                }
                if (_m_luaEnv == null)
                {
                    _m_luaEnv = new LuaEnv();
                    _m_luaEnv.AddLoader(_m_loader);
                }
                if (_callback != null)
                {
                    _callback();
                }
            });
        }

        public byte[] LoadLua(ref string _filePath)
        {
            return _m_loader == null ? null : _m_loader.Load_and_Verify(ref _filePath);
        }

        private void Update()
        {
            if (_m_luaEnv != null)
            {
                _m_luaEnv.Tick();
            }
        }

        protected override void OnDestroy()
        {
            if (OnLuaQuit != null)
            {
                OnLuaQuit();
            }
            OnLuaQuit = null;
            if (_m_luaEnv != null)
            {
                _m_luaEnv.Dispose();
                _m_luaEnv = null;
            }
            base.OnDestroy();
        }
    }
}
