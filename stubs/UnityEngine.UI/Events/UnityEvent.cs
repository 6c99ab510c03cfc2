// Stand-in for UnityEngine.Events (the engine is not rebuilt; see README). Runtime listeners are not copied by Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    [Serializable]
    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> m_Calls = new List<Delegate>();

        protected void add(Delegate _d) { if (_d != null) m_Calls.Add(_d); }
        protected void remove(Delegate _d) { int i = m_Calls.LastIndexOf(_d); if (i >= 0) m_Calls.RemoveAt(i); }
        protected Delegate[] calls() { return m_Calls.ToArray(); }
        public void RemoveAllListeners() { m_Calls.Clear(); }
        public int GetPersistentEventCount() { return 0; }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { add(call); }
        public void RemoveListener(UnityAction call) { remove(call); }
        public void Invoke() { foreach (Delegate d in calls()) ((UnityAction)d)(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { add(call); }
        public void RemoveListener(UnityAction<T0> call) { remove(call); }
        public void Invoke(T0 arg0) { foreach (Delegate d in calls()) ((UnityAction<T0>)d)(arg0); }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (Delegate d in calls()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
    }
}
