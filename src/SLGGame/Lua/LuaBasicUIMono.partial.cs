/*
 * Fields of a Lua-scripted component: its script path, injected objects, Lua environment and
 * table, and start, update and destroy delegates.
 */
using System;
using XLua;

namespace SLGGame.Lua
{
    public partial class LuaBasicUIMono
    {
        public string luaFilePath;
        public Injection[] injections;

        private LuaEnv luaEnv;
        private LuaTable scriptEnv;
        private Action luaStart;
        private Action luaUpdate;
        private Action luaOnDestroy;
        private bool _m_LuaDisposed;
    }
}
