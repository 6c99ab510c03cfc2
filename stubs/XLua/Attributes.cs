// Stand-in for xLua's marker attributes (code generation and hotfix injection are not run; see README).
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
        GCOptimize = 1
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class HotfixAttribute : Attribute
    {
    }

    public class GCOptimizeAttribute : Attribute
    {
    }

    public class LuaCallCSharpAttribute : Attribute
    {
        public GenFlag Flag { get; private set; }

        public LuaCallCSharpAttribute(GenFlag _flag = GenFlag.No)
        {
            Flag = _flag;
        }
    }

    public class ReflectionUseAttribute : Attribute
    {
    }
}
