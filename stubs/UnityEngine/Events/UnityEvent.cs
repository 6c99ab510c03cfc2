// Stand-in for UnityEngine.Events: runtime listeners only, not copied by Instantiate (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 _arg0);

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

        protected Delegate[] snapshot()
        {
            return calls.ToArray();
        }

        public void RemoveAllListeners()
        {
            calls.Clear();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        /// <summary>
        /// Unity's UnityEvent also has RemoveListener and serialized persistent listeners, but here
        /// a listener stays until RemoveAllListeners is called.
        /// </summary>
        public void AddListener(UnityAction _call) { addCall(_call); }

        public void Invoke()
        {
            foreach (Delegate d in snapshot()) ((UnityAction)d)();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> _call) { addCall(_call); }

        public void Invoke(T0 _arg0)
        {
            foreach (Delegate d in snapshot()) ((UnityAction<T0>)d)(_arg0);
        }
    }
}
