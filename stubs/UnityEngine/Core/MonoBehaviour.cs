// Stand-in for UnityEngine.MonoBehaviour (the engine is not rebuilt; see README).
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _m_awoken;
        internal bool _m_on;
        internal bool _m_started;

        public bool useGUILayout { get; set; } = true;

        public Coroutine StartCoroutine(IEnumerator _routine)
        {
            return Engine.startCoroutine(this, _routine, null);
        }

        public Coroutine StartCoroutine(string _methodName)
        {
            return StartCoroutine(_methodName, null);
        }

        public Coroutine StartCoroutine(string _methodName, object _value)
        {
            MethodInfo m = Engine.findMethod(GetType(), _methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + _methodName + "' couldn't be started!");
                return null;
            }
            object r = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { _value } : null);
            return Engine.startCoroutine(this, r as IEnumerator, _methodName);
        }

        public void StopCoroutine(Coroutine _routine)
        {
            Engine.stopCoroutines(this, _routine, null, null);
        }

        public void StopCoroutine(IEnumerator _routine)
        {
            Engine.stopCoroutines(this, null, _routine, null);
        }

        public void StopCoroutine(string _methodName)
        {
            Engine.stopCoroutines(this, null, null, _methodName);
        }

        public void StopAllCoroutines()
        {
            Engine.stopCoroutines(this, null, null, null);
        }

        public void Invoke(string _methodName, float _time)
        {
            Engine.addInvoke(this, _methodName, _time, -1f);
        }

        public void InvokeRepeating(string _methodName, float _time, float _repeatRate)
        {
            Engine.addInvoke(this, _methodName, _time, _repeatRate);
        }

        public void CancelInvoke()
        {
            Engine.cancelInvoke(this, null);
        }

        public void CancelInvoke(string _methodName)
        {
            Engine.cancelInvoke(this, _methodName);
        }

        public bool IsInvoking()
        {
            return Engine.isInvoking(this, null);
        }

        public bool IsInvoking(string _methodName)
        {
            return Engine.isInvoking(this, _methodName);
        }

        public static void print(object _message)
        {
            Debug.Log(_message);
        }
    }
}
