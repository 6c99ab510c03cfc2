// Stand-in for XLua.LuaFunction: calls an NLua function and converts what it returns.
using System;

namespace XLua
{
    public class LuaFunction : LuaBase
    {
        internal NLua.LuaFunction func { get { return (NLua.LuaFunction)_m_ref; } }

        internal LuaFunction(NLua.LuaFunction _f, LuaEnv _env) : base(_f, _env)
        {
        }

        public object[] Call(params object[] _args)
        {
            return Call(_args, null);
        }

        public object[] Call(object[] _args, Type[] _returnTypes)
        {
            object[] ret = rawCall(_args);
            for (int i = 0; i < ret.Length; i++)
            {
                Type t = _returnTypes != null && i < _returnTypes.Length ? _returnTypes[i] : typeof(object);
                ret[i] = _m_env.toCS(ret[i], t);
            }
            return ret;
        }

        private object[] rawCall(object[] _args)
        {
            object[] args = _args ?? new object[0];
            object[] luaArgs = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                luaArgs[i] = _m_env.toLua(args[i]);
            }
            object[] ret;
            try
            {
                ret = func.Call(luaArgs) ?? new object[0];
            }
            catch (NLua.Exceptions.LuaException e)
            {
                throw new LuaException(e.Message);
            }
            return ret;
        }

        internal object invoke(object[] _args, Type _ret)
        {
            object[] ret = rawCall(_args);
            if (_ret == typeof(void))
            {
                return null;
            }
            return _m_env.toCS(ret.Length > 0 ? ret[0] : null, _ret);
        }

        public override string ToString()
        {
            return "function :" + func;
        }
    }
}
