// Stand-in for XLua.LuaTable: hands reads and writes on to an NLua table.
using System;

namespace XLua
{
    public class LuaTable : LuaBase
    {
        internal NLua.LuaTable table { get { return (NLua.LuaTable)_m_ref; } }

        internal LuaTable(NLua.LuaTable _t, LuaEnv _env) : base(_t, _env)
        {
        }

        public T Get<T>(string _key)
        {
            return (T)_m_env.toCS(table[(object)_key], typeof(T));
        }

        public TValue Get<TKey, TValue>(TKey _key)
        {
            return (TValue)_m_env.toCS(table[_m_env.toLua(_key)], typeof(TValue));
        }

        public void Get<TKey, TValue>(TKey _key, out TValue _value)
        {
            _value = Get<TKey, TValue>(_key);
        }

        public void Set<TKey, TValue>(TKey _key, TValue _value)
        {
            table[_m_env.toLua(_key)] = _m_env.toLua(_value);
        }

        public void SetMetaTable(LuaTable _meta)
        {
            _m_env.callGlobal("setmetatable", table, _meta == null ? null : _meta.table);
        }

        public override string ToString()
        {
            return "table :" + table;
        }
    }
}
