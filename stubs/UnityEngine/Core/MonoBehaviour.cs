// Stand-in for UnityEngine.MonoBehaviour (the engine is not rebuilt; see README).
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool _m_awoken;
        internal bool _m_on;
        internal bool _m_started;

        public Coroutine StartCoroutine(IEnumerator _routine)
        {
            return Engine.startCoroutine(this, _routine, null);
        }

        public void StopAllCoroutines()
        {
            Engine.stopCoroutines(this, null, null, null);
        }
    }
}
