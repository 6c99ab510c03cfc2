// Stand-in for UnityEngine.Events: runtime listeners only, not copied by Instantiate (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 _arg0);
    public delegate void UnityAction<T0, T1>(T0 _arg0, T1 _arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 _arg0, T1 _arg1, T2 _arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 _arg0, T1 _arg1, T2 _arg2, T3 _arg3);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized]
        List<Delegate> _m_calls = new List<Delegate>();

        List<Delegate> calls
        {
            get { return _m_calls ?? (_m_calls = new List<Delegate>()); }
        }

        protected void addCall(Delegate _d)
        {
            if (_d != null) calls.Add(_d);
        }

        protected void removeCall(Delegate _d)
        {
            int i = calls.LastIndexOf(_d);
            if (i >= 0) calls.RemoveAt(i);
        }

        protected Delegate[] snapshot()
        {
            return calls.ToArray();
        }

        public void RemoveAllListeners()
        {
            calls.Clear();
        }

        public int GetPersistentEventCount()
        {
            return 0;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction _call) { addCall(_call); }
        public void RemoveListener(UnityAction _call) { removeCall(_call); }

        public void Invoke()
        {
            foreach (Delegate d in snapshot()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> _call) { addCall(_call); }
        public void RemoveListener(UnityAction<T0> _call) { removeCall(_call); }

        public void Invoke(T0 _arg0)
        {
            foreach (Delegate d in snapshot()) ((UnityAction<T0>)d)(_arg0);
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> _call) { addCall(_call); }
        public void RemoveListener(UnityAction<T0, T1> _call) { removeCall(_call); }

        public void Invoke(T0 _arg0, T1 _arg1)
        {
            foreach (Delegate d in snapshot()) ((UnityAction<T0, T1>)d)(_arg0, _arg1);
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> _call) { addCall(_call); }
        public void RemoveListener(UnityAction<T0, T1, T2> _call) { removeCall(_call); }

        public void Invoke(T0 _arg0, T1 _arg1, T2 _arg2)
        {
            foreach (Delegate d in snapshot()) ((UnityAction<T0, T1, T2>)d)(_arg0, _arg1, _arg2);
        }
    }
}
