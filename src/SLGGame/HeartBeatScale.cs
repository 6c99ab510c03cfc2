using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Makes its object beat once: it grows to a scale and back to its own size.
    /// </summary>
    public class HeartBeatScale : MonoBehaviour
    {
        private Vector3 _m_baseScale = Vector3.one;
        private float _m_fScale = 1f;
        private float _m_fDuration;
        private float _m_fTime = -1f;

        /// <summary>One beat up to _scale times the size, _duration seconds long.</summary>
        public void Trigger(float _scale, float _duration)
        {
            if (_m_fTime < 0f)
            {
                _m_baseScale = transform.localScale;
            }
            _m_fScale = _scale;
            _m_fDuration = Mathf.Max(0.01f, _duration);
            _m_fTime = 0f;
        }

        private void Update()
        {
            if (_m_fTime < 0f)
            {
                return;
            }
            _m_fTime += Time.deltaTime;
            float t = Mathf.Clamp01(_m_fTime / _m_fDuration);
            float k = 1f + (_m_fScale - 1f) * (t < 0.5f ? t * 2f : (1f - t) * 2f);
            transform.localScale = _m_baseScale * k;
            if (t >= 1f)
            {
                transform.localScale = _m_baseScale;
                _m_fTime = -1f;
            }
        }
    }
}
