// Stand-in for XLua.LuaBase: a C# handle on a Lua value, kept by NLua.
using System;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        internal readonly NLua.LuaBase _m_ref;
        internal readonly LuaEnv _m_env;

        protected LuaBase(NLua.LuaBase _ref, LuaEnv _env)
        {
            _m_ref = _ref;
            _m_env = _env;
        }

        public virtual void Dispose()
        {
            _m_ref.Dispose();
        }
    }
}
