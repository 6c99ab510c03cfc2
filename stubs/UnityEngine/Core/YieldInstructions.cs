// Stand-in for UnityEngine's coroutine yield instructions (the engine is not rebuilt; see README).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// These yield types hold only data: a Coroutine keeps its owner, a stack of nested enumerators
    /// and what it waits on, and an AsyncOperation completes through an internal finish call.
    /// </summary>
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour _m_owner;
        internal IEnumerator _m_root;
        internal string _m_method;
        internal readonly Stack<IEnumerator> _m_stack = new Stack<IEnumerator>();
        internal object _m_wait;
        internal int _m_waitFrame;
        internal float _m_waitUntil;
        internal bool _m_done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float _m_seconds;

        public WaitForSeconds(float _seconds)
        {
            _m_seconds = _seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool _m_isDone;
        Action<AsyncOperation> _m_completed;

        public bool isDone
        {
            get { return _m_isDone; }
        }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (_m_isDone) value?.Invoke(this);
                else _m_completed += value;
            }
            remove { _m_completed -= value; }
        }

        internal void finish()
        {
            if (_m_isDone) return;
            _m_isDone = true;
            Action<AsyncOperation> c = _m_completed;
            _m_completed = null;
            c?.Invoke(this);
        }
    }
}
