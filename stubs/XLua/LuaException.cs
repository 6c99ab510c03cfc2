// Stand-in for XLua.LuaException: an error raised by Lua code run through LuaEnv.
using System;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string _message) : base(_message)
        {
        }
    }
}
