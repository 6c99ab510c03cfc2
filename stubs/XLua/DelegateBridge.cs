// Stand-in for XLua.DelegateBridge: holds the Lua function set by xlua.hotfix; each __Gen_Delegate_ImpN calls it with the patched method's arguments.
using System;
using UnityEngine;

namespace XLua
{
    public partial class DelegateBridge
    {
        public readonly LuaFunction function;

        public DelegateBridge(LuaFunction _function)
        {
            function = _function;
        }

        private T call<T>(params object[] _args)
        {
            return (T)function.invoke(_args, typeof(T));
        }

        private void call(params object[] _args)
        {
            function.invoke(_args, typeof(void));
        }

        public void __Gen_Delegate_Imp6(object p0) { call(p0); }
        public bool __Gen_Delegate_Imp229(object p0) { return call<bool>(p0); }
        public void __Gen_Delegate_Imp275(object p0, object p1) { call(p0, p1); }
        public void __Gen_Delegate_Imp283(object p0, int p1) { call(p0, p1); }
        public void __Gen_Delegate_Imp285(object p0, long p1) { call(p0, p1); }
        public float __Gen_Delegate_Imp310(object p0) { return call<float>(p0); }
        public string __Gen_Delegate_Imp314(object p0) { return call<string>(p0); }
        public bool __Gen_Delegate_Imp355(object p0, object p1) { return call<bool>(p0, p1); }
        public bool __Gen_Delegate_Imp356(object p0, int p1) { return call<bool>(p0, p1); }
        public bool __Gen_Delegate_Imp357(object p0, long p1) { return call<bool>(p0, p1); }
        public void __Gen_Delegate_Imp358(object p0, bool p1) { call(p0, p1); }
        public void __Gen_Delegate_Imp359(object p0, Vector2 p1) { call(p0, p1); }
        public Vector2 __Gen_Delegate_Imp459(object p0, Vector2 p1) { return call<Vector2>(p0, p1); }
        public Vector2 __Gen_Delegate_Imp1373(object p0, Vector2 p1, bool p2) { return call<Vector2>(p0, p1, p2); }
        public void __Gen_Delegate_Imp1375(object p0, object p1, string p2) { call(p0, p1, p2); }
        public bool __Gen_Delegate_Imp1376(object p0, object p1) { return call<bool>(p0, p1); }
        public void __Gen_Delegate_Imp1382(object p0, object p1) { call(p0, p1); }
        public void __Gen_Delegate_Imp1383(object p0, object p1) { call(p0, p1); }
        public void __Gen_Delegate_Imp1384(object p0, long p1, bool p2) { call(p0, p1, p2); }
        public void __Gen_Delegate_Imp1541(object p0, object p1, int p2, int p3) { call(p0, p1, p2, p3); }
        // These return project classes, which this library cannot name: the caller's return type converts the value.
        public dynamic __Gen_Delegate_Imp1377(object p0, long p1) { return call<object>(p0, p1); }
        public dynamic __Gen_Delegate_Imp1378(object p0, long p1) { return call<object>(p0, p1); }
        public dynamic __Gen_Delegate_Imp1542(object p0) { return call<object>(p0); }
    }
}
