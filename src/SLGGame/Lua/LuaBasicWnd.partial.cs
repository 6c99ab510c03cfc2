/*
 * Fields of a Lua-backed window: script path, name and id, an inited flag, the script's table,
 * functions returning its asset path and object name, and delegates for its window events.
 */
using System;
using XLua;

namespace SLGGame.Lua
{
    public partial class LuaBasicWnd
    {
        private string _m_LuaFilePath;
        private string _m_name;
        private int _m_nameId;
        private bool _m_inited;
        private LuaTable _m_scriptEnv;

        private Func<string> luaMonoAssetPath;
        private Func<string> luaMonoObjName;

        private Action lua_onDiscard;
        private Action lua_onHideWnd;
        private Action lua_onReset;
        private Action lua_onShowWnd;
        private Action lua_onWndInitDone;
        private Action lua_onAfterOpen;
    }
}
